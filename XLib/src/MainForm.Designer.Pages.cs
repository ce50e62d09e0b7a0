/*
 * Lays out the main form's central area: a split container with a target side and a source side, a
 * monitor page, an Outlook-style navigator with an output page and a MIDI files page, and the
 * player page with its folder path box, file tree and playback controls. Each block sets one
 * control's properties, nests its children through Controls.Add, Panel.Controls.Add or
 * Pages.AddRange, and attaches handlers that belong to MainForm. Every field used here must
 * already be constructed, because the method only sets properties on them and would throw
 * NullReferenceException on a null one. Warning 1591, which is raised for public members without
 * XML comments, is turned off for this file.
 */
#pragma warning disable 1591

namespace XLib {
    partial class MainForm {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializePages() {
            // Reads resources stored under MainForm's type. In this method it supplies only one
            // object: the continue button's image, looked up by the key
            // "playerContinueButton.Values.Image".
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.workspaceSplitContainer.Name = "workspaceSplitContainer";
            // Every control here except playerContinueButton uses PaletteMode.Global, so they all
            // draw with the application's global palette and change together when it changes.
            this.workspaceSplitContainer.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // Panel1, the left side, holds the target header group and Panel2 holds the source
            // header group. Each group fills its panel.
            this.workspaceSplitContainer.Panel1.Controls.Add(this.targetHeaderGroup);
            this.workspaceSplitContainer.Panel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.workspaceSplitContainer.Panel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.workspaceSplitContainer.Panel2.Controls.Add(this.sourceHeaderGroup);
            this.workspaceSplitContainer.Panel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.workspaceSplitContainer.Panel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.workspaceSplitContainer.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.LowProfile;
            this.workspaceSplitContainer.Size = new System.Drawing.Size(517, 572);
            // The 160-pixel distance matches the target group's width. Of the 517-pixel width that
            // remains, 357 pixels are left, and the source group takes 352 of them; the other 5
            // pixels go to the splitter.
            this.workspaceSplitContainer.SplitterDistance = 160;
            this.workspaceSplitContainer.TabIndex = 4;
            // 
            // targetHeaderGroup
            // 
            this.targetHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecTargetLeft});
            // With CollapsedToPrimary, a collapsed group keeps only its primary header. That
            // header shows the "Target:" heading set below.
            this.targetHeaderGroup.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.targetHeaderGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.targetHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.targetHeaderGroup.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.targetHeaderGroup.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.targetHeaderGroup.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.targetHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.targetHeaderGroup.Name = "targetHeaderGroup";
            this.targetHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // The target workspace is the group's only content and fills the group's panel.
            this.targetHeaderGroup.Panel.Controls.Add(this.targetWorkspace);
            this.targetHeaderGroup.Size = new System.Drawing.Size(160, 572);
            this.targetHeaderGroup.TabIndex = 0;
            this.targetHeaderGroup.Text = "Target:";
            this.targetHeaderGroup.ValuesPrimary.Description = "";
            this.targetHeaderGroup.ValuesPrimary.Heading = "Target:";
            this.targetHeaderGroup.ValuesPrimary.Image = null;
            this.targetHeaderGroup.ValuesSecondary.Description = "";
            this.targetHeaderGroup.ValuesSecondary.Heading = "  ";
            this.targetHeaderGroup.ValuesSecondary.Image = null;
            // 
            // buttonSpecTargetLeft
            // 
            this.buttonSpecTargetLeft.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.buttonSpecTargetLeft.ExtraText = "";
            this.buttonSpecTargetLeft.Image = null;
            this.buttonSpecTargetLeft.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.buttonSpecTargetLeft.Text = "";
            // Type ArrowLeft selects the built-in left-arrow glyph, so Image and Text stay empty.
            // Edge Near places the button at the near side of its header, whereas the source
            // group's arrow keeps the inherited edge.
            this.buttonSpecTargetLeft.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowLeft;
            // UniqueName identifies this button spec. Keep it different from every other
            // UniqueName set in this method.
            this.buttonSpecTargetLeft.UniqueName = "CDA3014D68D54865CDA3014D68D54865";
            // Clicking the arrow runs buttonSpecTargetLeft_Click.
            this.buttonSpecTargetLeft.Click += new System.EventHandler(this.buttonSpecTargetLeft_Click);
            // 
            // targetWorkspace
            // 
            this.targetWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.targetWorkspace.Location = new System.Drawing.Point(0, 0);
            this.targetWorkspace.Name = "targetWorkspace";
            this.targetWorkspace.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // The workspace is 158 by 528 while its group is 160 by 572: 2 pixels narrower and 44
            // pixels shorter. The difference is the room the group's border and its two headers
            // take at this size.
            this.targetWorkspace.Size = new System.Drawing.Size(158, 528);
            this.targetWorkspace.TabIndex = 1;
            this.targetWorkspace.TabStop = true;
            // The target workspace handles only Enter and the cell added and removed events. The
            // source workspace below also reacts when its active page or active cell changes.
            this.targetWorkspace.Enter += new System.EventHandler(this.targetWorkspace_Enter);
            this.targetWorkspace.WorkspaceCellRemoved += new System.EventHandler<ComponentFactory.Krypton.Workspace.WorkspaceCellEventArgs>(this.targetWorkspace_WorkspaceCellRemoved);
            // WorkspaceCellAdding is raised while a cell is being added. WorkspaceCellRemoved is
            // raised after a cell has been taken out.
            this.targetWorkspace.WorkspaceCellAdding += new System.EventHandler<ComponentFactory.Krypton.Workspace.WorkspaceCellEventArgs>(this.targetWorkspace_WorkspaceCellAdding);
            // 
            // sourceHeaderGroup
            // 
            this.sourceHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecSourceRight});
            // The source group has the same collapse target and styles as the target group. Only
            // its width, name, heading, content and button differ; both groups have TabIndex 0.
            this.sourceHeaderGroup.CollapseTarget = ComponentFactory.Krypton.Toolkit.HeaderGroupCollapsedTarget.CollapsedToPrimary;
            this.sourceHeaderGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.sourceHeaderGroup.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.sourceHeaderGroup.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.sourceHeaderGroup.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.sourceHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.sourceHeaderGroup.Name = "sourceHeaderGroup";
            this.sourceHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.sourceHeaderGroup.Panel.Controls.Add(this.sourceWorkspace);
            // The source group is 352 wide, the share of the 517-pixel container left after the
            // target's 160 pixels and the splitter.
            this.sourceHeaderGroup.Size = new System.Drawing.Size(352, 572);
            this.sourceHeaderGroup.TabIndex = 0;
            this.sourceHeaderGroup.Text = "Source:";
            this.sourceHeaderGroup.ValuesPrimary.Description = "";
            this.sourceHeaderGroup.ValuesPrimary.Heading = "Source:";
            this.sourceHeaderGroup.ValuesPrimary.Image = null;
            this.sourceHeaderGroup.ValuesSecondary.Description = "";
            this.sourceHeaderGroup.ValuesSecondary.Heading = "  ";
            this.sourceHeaderGroup.ValuesSecondary.Image = null;
            // 
            // buttonSpecSourceRight
            // 
            this.buttonSpecSourceRight.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.buttonSpecSourceRight.ExtraText = "";
            this.buttonSpecSourceRight.Image = null;
            this.buttonSpecSourceRight.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.buttonSpecSourceRight.Text = "";
            this.buttonSpecSourceRight.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowRight;
            this.buttonSpecSourceRight.UniqueName = "0972CFFE91D547B90972CFFE91D547B9";
            // Clicking the right arrow runs buttonSpecSourceRight_Click.
            this.buttonSpecSourceRight.Click += new System.EventHandler(this.buttonSpecSourceRight_Click);
            // 
            // sourceWorkspace
            // 
            this.sourceWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceWorkspace.Location = new System.Drawing.Point(0, 0);
            this.sourceWorkspace.Name = "sourceWorkspace";
            this.sourceWorkspace.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // The source workspace is 350 by 528, which is again 2 pixels narrower and 44 pixels
            // shorter than its 352 by 572 group.
            this.sourceWorkspace.Size = new System.Drawing.Size(350, 528);
            this.sourceWorkspace.TabIndex = 2;
            this.sourceWorkspace.TabStop = true;
            // These two events are raised whenever the source workspace's active page or active
            // cell changes. The target workspace has no handlers for either.
            this.sourceWorkspace.ActivePageChanged += new System.EventHandler<ComponentFactory.Krypton.Workspace.ActivePageChangedEventArgs>(this.sourceWorkspace_ActivePageChanged);
            this.sourceWorkspace.ActiveCellChanged += new System.EventHandler<ComponentFactory.Krypton.Workspace.ActiveCellChangedEventArgs>(this.sourceWorkspace_ActiveCellChanged);
            this.sourceWorkspace.Enter += new System.EventHandler(this.sourceWorkspace_Enter);
            this.sourceWorkspace.WorkspaceCellRemoved += new System.EventHandler<ComponentFactory.Krypton.Workspace.WorkspaceCellEventArgs>(this.sourceWorkspace_WorkspaceCellRemoved);
            // The source workspace also handles Enter and the cell adding and removed events, in
            // the same way as the target workspace.
            this.sourceWorkspace.WorkspaceCellAdding += new System.EventHandler<ComponentFactory.Krypton.Workspace.WorkspaceCellEventArgs>(this.sourceWorkspace_WorkspaceCellAdding);
            // 
            // MonitorPage
            // 
            this.MonitorPage.Controls.Add(this.MonitorPanel);
            // MonitorPage holds MonitorPanel, which fills it at the same 572 by 292 size. The page
            // can be made no smaller than 50 by 50.
            this.MonitorPage.LastVisibleSet = true;
            this.MonitorPage.MinimumSize = new System.Drawing.Size(50, 50);
            this.MonitorPage.Name = "MonitorPage";
            this.MonitorPage.Size = new System.Drawing.Size(572, 292);
            this.MonitorPage.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
            this.MonitorPage.Text = "Monitor";
            this.MonitorPage.TextDescription = "Monitor";
            this.MonitorPage.TextTitle = "Monitor";
            this.MonitorPage.ToolTipTitle = "Page ToolTip";
            this.MonitorPage.UniqueName = "682F4AA6E44140C4682F4AA6E44140C4";
            // 
            // MonitorPanel
            // 
            this.MonitorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MonitorPanel.Location = new System.Drawing.Point(0, 0);
            this.MonitorPanel.Name = "MonitorPanel";
            this.MonitorPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.MonitorPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.MonitorPanel.Size = new System.Drawing.Size(572, 292);
            this.MonitorPanel.TabIndex = 0;
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            // kryptonPanel2 is a 7-pixel-wide strip docked left at x 259. That is just past the
            // Outlook navigator, which starts at x 7 and is 252 wide (7 + 252 = 259). The strip
            // keeps a gap after the navigator, and both start at y 7.
            this.kryptonPanel2.Location = new System.Drawing.Point(259, 7);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonPanel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.kryptonPanel2.Size = new System.Drawing.Size(7, 599);
            this.kryptonPanel2.TabIndex = 2;
            // 
            // navigatorOutlook
            // 
            this.navigatorOutlook.AllowPageDrag = true;
            this.navigatorOutlook.AutoSize = true;
            // With AutoSize and GrowAndShrink, the navigator's size follows its content both up
            // and down. The 252 by 599 set below is the starting size.
            this.navigatorOutlook.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.navigatorOutlook.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            // buttonSpecExpandCollapse is added as a custom button on the navigator, alongside the
            // standard buttons configured next.
            this.navigatorOutlook.Button.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator[] {
            this.buttonSpecExpandCollapse});
            // The close, context, next and previous buttons below all keep the inherited edge and
            // orientation, with no image and no text. Only their UniqueNames differ.
            this.navigatorOutlook.Button.CloseButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.navigatorOutlook.Button.CloseButton.ExtraText = "";
            this.navigatorOutlook.Button.CloseButton.Image = null;
            this.navigatorOutlook.Button.CloseButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.navigatorOutlook.Button.CloseButton.Text = "";
            this.navigatorOutlook.Button.CloseButton.UniqueName = "AF44C5EE73AD4DCBAF44C5EE73AD4DCB";
            // Hidden, so the navigator shows no close button for its pages.
            this.navigatorOutlook.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.navigatorOutlook.Button.ContextButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.navigatorOutlook.Button.ContextButton.ExtraText = "";
            this.navigatorOutlook.Button.ContextButton.Image = null;
            this.navigatorOutlook.Button.ContextButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.navigatorOutlook.Button.ContextButton.Text = "";
            this.navigatorOutlook.Button.ContextButton.UniqueName = "0B93F0DC8AAF468F0B93F0DC8AAF468F";
            this.navigatorOutlook.Button.NextButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.navigatorOutlook.Button.NextButton.ExtraText = "";
            this.navigatorOutlook.Button.NextButton.Image = null;
            this.navigatorOutlook.Button.NextButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.navigatorOutlook.Button.NextButton.Text = "";
            this.navigatorOutlook.Button.NextButton.UniqueName = "CC67CA4E85754CECCC67CA4E85754CEC";
            this.navigatorOutlook.Button.PreviousButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.navigatorOutlook.Button.PreviousButton.ExtraText = "";
            this.navigatorOutlook.Button.PreviousButton.Image = null;
            this.navigatorOutlook.Button.PreviousButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.navigatorOutlook.Button.PreviousButton.Text = "";
            this.navigatorOutlook.Button.PreviousButton.UniqueName = "1B06185B1E6D4D761B06185B1E6D4D76";
            this.navigatorOutlook.Dock = System.Windows.Forms.DockStyle.Left;
            this.navigatorOutlook.Header.HeaderValuesPrimary.Description = "";
            this.navigatorOutlook.Header.HeaderValuesPrimary.Heading = "(Empty)";
            this.navigatorOutlook.Header.HeaderValuesPrimary.Image = null;
            // The header takes its heading from the selected page's TextTitle and its image from
            // that page's ImageMedium. With MIDIFilesPage selected it therefore reads "MIDI
            // Files"; the "(Empty)" heading is only the value set directly.
            this.navigatorOutlook.Header.HeaderValuesPrimary.MapHeading = ComponentFactory.Krypton.Navigator.MapKryptonPageText.TextTitle;
            this.navigatorOutlook.Header.HeaderValuesPrimary.MapImage = ComponentFactory.Krypton.Navigator.MapKryptonPageImage.ImageMedium;
            this.navigatorOutlook.Header.HeaderValuesSecondary.Description = "";
            this.navigatorOutlook.Header.HeaderValuesSecondary.Heading = " ";
            this.navigatorOutlook.Header.HeaderValuesSecondary.Image = null;
            this.navigatorOutlook.Location = new System.Drawing.Point(7, 7);
            this.navigatorOutlook.Name = "navigatorOutlook";
            // OutlookFull shows the pages as stacked Outlook-style buttons with the selected
            // page's content. ShowDropDownButton false removes the bar's drop-down arrow.
            this.navigatorOutlook.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.OutlookFull;
            this.navigatorOutlook.Outlook.ShowDropDownButton = false;
            // In this order InfoPage has index 0 and MIDIFilesPage has index 1, so SelectedIndex =
            // 1 below opens the navigator on MIDIFilesPage.
            this.navigatorOutlook.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.InfoPage,
            this.MIDIFilesPage});
            this.navigatorOutlook.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.navigatorOutlook.PopupPages.Position = ComponentFactory.Krypton.Navigator.PopupPagePosition.FarTop;
            this.navigatorOutlook.SelectedIndex = 1;
            this.navigatorOutlook.Size = new System.Drawing.Size(252, 599);
            this.navigatorOutlook.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
            this.navigatorOutlook.TabIndex = 0;
            this.navigatorOutlook.Text = "MIDI Monitor";
            // 
            // buttonSpecExpandCollapse
            // 
            this.buttonSpecExpandCollapse.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.buttonSpecExpandCollapse.ExtraText = "";
            this.buttonSpecExpandCollapse.Image = null;
            this.buttonSpecExpandCollapse.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.buttonSpecExpandCollapse.Text = "";
            // The expand/collapse button starts as a left arrow, with both Type and TypeRestricted
            // set to ArrowLeft. Its click runs buttonSpecExpandCollapse_Click.
            this.buttonSpecExpandCollapse.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowLeft;
            this.buttonSpecExpandCollapse.TypeRestricted = ComponentFactory.Krypton.Navigator.PaletteNavButtonSpecStyle.ArrowLeft;
            this.buttonSpecExpandCollapse.UniqueName = "22C3A3B1DC494B5F22C3A3B1DC494B5F";
            this.buttonSpecExpandCollapse.Click += new System.EventHandler(this.buttonSpecExpandCollapse_Click);
            // 
            // InfoPage
            // 
            this.InfoPage.Controls.Add(this.kryptonPanel3);
            // All three image sizes use the same table_go resource, so the page shows the same
            // picture whichever size a view asks for. The navigator header uses ImageMedium.
            this.InfoPage.ImageLarge = global::XLib.Properties.Resources.table_go;
            this.InfoPage.ImageMedium = global::XLib.Properties.Resources.table_go;
            this.InfoPage.ImageSmall = global::XLib.Properties.Resources.table_go;
            this.InfoPage.LastVisibleSet = true;
            // InfoPage cannot be made smaller than 200 by 225. Its 200 by 267 size is also the
            // size of kryptonPanel3 and infoBox, which fill it one inside the other.
            this.InfoPage.MinimumSize = new System.Drawing.Size(200, 225);
            this.InfoPage.Name = "InfoPage";
            this.InfoPage.Size = new System.Drawing.Size(200, 267);
            this.InfoPage.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
            this.InfoPage.Text = "Output";
            this.InfoPage.TextDescription = "Output";
            this.InfoPage.TextTitle = "Output";
            this.InfoPage.ToolTipTitle = "Page ToolTip";
            this.InfoPage.UniqueName = "64378E1F7C03429B64378E1F7C03429B";
            // Visible false hides the Output page, titled "Output", when the form starts.
            this.InfoPage.Visible = false;
            // 
            // kryptonPanel3
            // 
            this.kryptonPanel3.Controls.Add(this.infoBox);
            this.kryptonPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel3.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel3.Name = "kryptonPanel3";
            this.kryptonPanel3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonPanel3.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.kryptonPanel3.Size = new System.Drawing.Size(200, 267);
            this.kryptonPanel3.TabIndex = 0;
            // 
            // infoBox
            // 
            this.infoBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.infoBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            // Right-clicking the box opens infoBoxContextMenu, which is set up below.
            this.infoBox.KryptonContextMenu = this.infoBoxContextMenu;
            this.infoBox.Location = new System.Drawing.Point(0, 0);
            this.infoBox.Name = "infoBox";
            this.infoBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // Read-only, so the user cannot type in the box. Its Clear command comes from the
            // context menu.
            this.infoBox.ReadOnly = true;
            this.infoBox.Size = new System.Drawing.Size(200, 267);
            this.infoBox.TabIndex = 3;
            // The box starts with a single newline character as its text.
            this.infoBox.Text = "\n";
            // 
            // infoBoxContextMenu
            // 
            this.infoBoxContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1});
            // infoBoxContextMenu holds one item group, kryptonContextMenuItems1, which holds a
            // single entry, Clear.
            this.infoBoxContextMenu.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.infoBoxContextMenu.Tag = null;
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.ImageColumn = false;
            // ImageColumn false, set just above, drops the image margin of the group. Its one
            // item, Clear, sets no image.
            this.kryptonContextMenuItems1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.infoBoxClearMenuItem});
            // 
            // infoBoxClearMenuItem
            // 
            this.infoBoxClearMenuItem.ImageTransparentColor = System.Drawing.Color.Empty;
            // The shortcut combines Keys.X with the Control modifier, which is Ctrl+X.
            this.infoBoxClearMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
            this.infoBoxClearMenuItem.Text = "Clear";
            // Choosing Clear runs infoBoxClearMenuItem_Click.
            this.infoBoxClearMenuItem.Click += new System.EventHandler(this.infoBoxClearMenuItem_Click);
            // 
            // MIDIFilesPage
            // 
            this.MIDIFilesPage.Controls.Add(this.MIDIFilesNavigator);
            // All three image sizes use the audio_x_generic1 resource, so the header shows this
            // picture when this page is selected.
            this.MIDIFilesPage.ImageLarge = global::XLib.Properties.Resources.audio_x_generic1;
            this.MIDIFilesPage.ImageMedium = global::XLib.Properties.Resources.audio_x_generic1;
            this.MIDIFilesPage.ImageSmall = global::XLib.Properties.Resources.audio_x_generic1;
            this.MIDIFilesPage.LastVisibleSet = true;
            // The page cannot be made smaller than 250 by 400. Its 250 by 501 size matches
            // MIDIFilesNavigator, which fills it.
            this.MIDIFilesPage.MinimumSize = new System.Drawing.Size(250, 400);
            this.MIDIFilesPage.Name = "MIDIFilesPage";
            this.MIDIFilesPage.Size = new System.Drawing.Size(250, 501);
            this.MIDIFilesPage.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
            this.MIDIFilesPage.Text = "MIDI Files";
            // TextDescription holds a file path, while Text and TextTitle read "MIDI Files". The
            // outer header shows the TextTitle.
            this.MIDIFilesPage.TextDescription = "c:\\MIDI Files.mid";
            this.MIDIFilesPage.TextTitle = "MIDI Files";
            this.MIDIFilesPage.ToolTipTitle = "Page ToolTip";
            this.MIDIFilesPage.UniqueName = "F42F1EAD9C754B00F42F1EAD9C754B00";
            // 
            // MIDIFilesNavigator
            // 
            this.MIDIFilesNavigator.Bar.TabBorderStyle = ComponentFactory.Krypton.Toolkit.TabBorderStyle.SquareEqualSmall;
            // ContextNextPrevious lets the navigator show its context, next and previous buttons.
            // MIDIFilesSpecNavigator is added beside them as a custom drop-down button.
            this.MIDIFilesNavigator.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.ContextNextPrevious;
            this.MIDIFilesNavigator.Button.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator[] {
            this.MIDIFilesSpecNavigator});
            this.MIDIFilesNavigator.Button.CloseButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.MIDIFilesNavigator.Button.CloseButton.ExtraText = "";
            this.MIDIFilesNavigator.Button.CloseButton.Image = null;
            this.MIDIFilesNavigator.Button.CloseButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.MIDIFilesNavigator.Button.CloseButton.Text = "";
            this.MIDIFilesNavigator.Button.CloseButton.UniqueName = "CEFB382E5F844AC2CEFB382E5F844AC2";
            // With CloseButtonAction None and the close button hidden, the player pages cannot be
            // closed from the navigator.
            this.MIDIFilesNavigator.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.MIDIFilesNavigator.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.MIDIFilesNavigator.Button.ContextButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.MIDIFilesNavigator.Button.ContextButton.ExtraText = "";
            this.MIDIFilesNavigator.Button.ContextButton.Image = null;
            this.MIDIFilesNavigator.Button.ContextButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.MIDIFilesNavigator.Button.ContextButton.Text = "";
            this.MIDIFilesNavigator.Button.ContextButton.UniqueName = "851322ED3E9240CB851322ED3E9240CB";
            this.MIDIFilesNavigator.Button.NextButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.MIDIFilesNavigator.Button.NextButton.ExtraText = "";
            this.MIDIFilesNavigator.Button.NextButton.Image = null;
            this.MIDIFilesNavigator.Button.NextButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.MIDIFilesNavigator.Button.NextButton.Text = "";
            this.MIDIFilesNavigator.Button.NextButton.UniqueName = "D8F0602A12C2455BD8F0602A12C2455B";
            this.MIDIFilesNavigator.Button.PreviousButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.MIDIFilesNavigator.Button.PreviousButton.ExtraText = "";
            this.MIDIFilesNavigator.Button.PreviousButton.Image = null;
            this.MIDIFilesNavigator.Button.PreviousButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.MIDIFilesNavigator.Button.PreviousButton.Text = "";
            this.MIDIFilesNavigator.Button.PreviousButton.UniqueName = "F6718963D0E042A2F6718963D0E042A2";
            this.MIDIFilesNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MIDIFilesNavigator.Header.HeaderValuesPrimary.Description = "";
            this.MIDIFilesNavigator.Header.HeaderValuesPrimary.Heading = "(Empty)";
            this.MIDIFilesNavigator.Header.HeaderValuesPrimary.Image = null;
            this.MIDIFilesNavigator.Header.HeaderValuesSecondary.Description = "";
            this.MIDIFilesNavigator.Header.HeaderValuesSecondary.Heading = " ";
            this.MIDIFilesNavigator.Header.HeaderValuesSecondary.Image = null;
            this.MIDIFilesNavigator.Location = new System.Drawing.Point(0, 0);
            this.MIDIFilesNavigator.Name = "MIDIFilesNavigator";
            // PlayerPage is index 0, ChannelPage 1, KeyPage 2 and MIDIFilesSettingsPage 3.
            // SelectedIndex = 0 below opens on PlayerPage.
            this.MIDIFilesNavigator.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.PlayerPage,
            this.ChannelPage,
            this.KeyPage,
            this.MIDIFilesSettingsPage});
            this.MIDIFilesNavigator.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.MIDIFilesNavigator.SelectedIndex = 0;
            this.MIDIFilesNavigator.Size = new System.Drawing.Size(250, 501);
            this.MIDIFilesNavigator.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
            this.MIDIFilesNavigator.TabIndex = 0;
            // The navigator's Text, "kryptonNavigator1", is not mapped to the header in this
            // method.
            this.MIDIFilesNavigator.Text = "kryptonNavigator1";
            // 
            // MIDIFilesSpecNavigator
            // 
            this.MIDIFilesSpecNavigator.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.MIDIFilesSpecNavigator.ExtraText = "";
            this.MIDIFilesSpecNavigator.Image = null;
            // Pressing the drop-down button, which has the DropDown glyph set below, opens
            // playerMenu, the save menu.
            this.MIDIFilesSpecNavigator.KryptonContextMenu = this.playerMenu;
            this.MIDIFilesSpecNavigator.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.MIDIFilesSpecNavigator.Text = "";
            this.MIDIFilesSpecNavigator.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.DropDown;
            this.MIDIFilesSpecNavigator.TypeRestricted = ComponentFactory.Krypton.Navigator.PaletteNavButtonSpecStyle.DropDown;
            this.MIDIFilesSpecNavigator.UniqueName = "3C0D7C52AB1F49C53C0D7C52AB1F49C5";
            // 
            // playerMenu
            // 
            this.playerMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuHeading3,
            this.kryptonContextMenuItems8,
            this.MIDIFileFormatOriginal,
            this.MIDIFileFormat0,
            this.MIDIFileFormat1});
            // playerMenu lists, in this order, the "Save MIDI File" heading, a group with "Save
            // MIDI File as..." and a separator, and then the three format items.
            this.playerMenu.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.playerMenu.Tag = null;
            // 
            // kryptonContextMenuHeading3
            // 
            this.kryptonContextMenuHeading3.ExtraText = "";
            this.kryptonContextMenuHeading3.Image = global::XLib.Properties.Resources.table_save;
            this.kryptonContextMenuHeading3.ImageTransparentColor = System.Drawing.Color.Empty;
            // The heading shows the table_save image beside its text and carries no command of its
            // own.
            this.kryptonContextMenuHeading3.Text = "Save MIDI File";
            // 
            // kryptonContextMenuItems8
            // 
            this.kryptonContextMenuItems8.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.SaveMIDIFileAs,
            this.kryptonContextMenuSeparator2});
            // 
            // SaveMIDIFileAs
            // 
            this.SaveMIDIFileAs.ImageTransparentColor = System.Drawing.Color.Empty;
            this.SaveMIDIFileAs.Text = "Save MIDI File as...";
            // Choosing "Save MIDI File as..." runs SaveMIDIFileAs_Click. The separator that
            // follows in the same group sets it apart from the format items.
            this.SaveMIDIFileAs.Click += new System.EventHandler(this.SaveMIDIFileAs_Click);
            // 
            // MIDIFileFormatOriginal
            // 
            this.MIDIFileFormatOriginal.Checked = true;
            this.MIDIFileFormatOriginal.ExtraText = "";
            this.MIDIFileFormatOriginal.ImageTransparentColor = System.Drawing.Color.Empty;
            this.MIDIFileFormatOriginal.Text = "Original Format";
            // 
            // MIDIFileFormat0
            // 
            this.MIDIFileFormat0.ExtraText = "";
            this.MIDIFileFormat0.ImageTransparentColor = System.Drawing.Color.Empty;
            this.MIDIFileFormat0.Text = "Format 0";
            // 
            // MIDIFileFormat1
            // 
            this.MIDIFileFormat1.ExtraText = "";
            this.MIDIFileFormat1.ImageTransparentColor = System.Drawing.Color.Empty;
            // The third format item's text names Format 1 with the channels split.
            this.MIDIFileFormat1.Text = "Format 1 - (Channel Split)";
            // 
            // PlayerPage
            // 
            this.PlayerPage.Controls.Add(this.MidiFilesSplitContainer);
            // PlayerPage is 248 by 478, which is 2 pixels narrower and 23 pixels shorter than the
            // 250 by 501 navigator that holds it. The difference is the room the navigator's tab
            // bar and border take.
            this.PlayerPage.LastVisibleSet = true;
            this.PlayerPage.MinimumSize = new System.Drawing.Size(50, 50);
            this.PlayerPage.Name = "PlayerPage";
            this.PlayerPage.Size = new System.Drawing.Size(248, 478);
            this.PlayerPage.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
            this.PlayerPage.Text = "Player";
            this.PlayerPage.TextDescription = "Player";
            this.PlayerPage.TextTitle = "Player";
            this.PlayerPage.ToolTipTitle = "Page ToolTip";
            this.PlayerPage.UniqueName = "83544B171DC6404B83544B171DC6404B";
            // 
            // MidiFilesSplitContainer
            // 
            this.MidiFilesSplitContainer.ContainerBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.MidiFilesSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.MidiFilesSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            // IsSplitterFixed stops the user from dragging the splitter. The page's 478-pixel
            // height splits into 27 for the path row, 2 for the splitter (SplitterWidth) and 449
            // for playerSplitContainer.
            this.MidiFilesSplitContainer.IsSplitterFixed = true;
            this.MidiFilesSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.MidiFilesSplitContainer.Name = "MidiFilesSplitContainer";
            this.MidiFilesSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.MidiFilesSplitContainer.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.MidiFilesSplitContainer.Panel1.Controls.Add(this.kryptonGroup1);
            this.MidiFilesSplitContainer.Panel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.MidiFilesSplitContainer.Panel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            // Each panel must be at least 24 pixels high. The 24-high path box fits inside the
            // 27-high top panel.
            this.MidiFilesSplitContainer.Panel1MinSize = 24;
            this.MidiFilesSplitContainer.Panel2.Controls.Add(this.playerSplitContainer);
            this.MidiFilesSplitContainer.Panel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.MidiFilesSplitContainer.Panel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.MidiFilesSplitContainer.Panel2MinSize = 24;
            this.MidiFilesSplitContainer.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.LowProfile;
            this.MidiFilesSplitContainer.Size = new System.Drawing.Size(248, 478);
            this.MidiFilesSplitContainer.SplitterDistance = 27;
            this.MidiFilesSplitContainer.SplitterWidth = 2;
            this.MidiFilesSplitContainer.TabIndex = 2;
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // kryptonGroup1 frames the path text box, its only content, in the top panel.
            this.kryptonGroup1.Panel.Controls.Add(this.MidiFilesPathTextBox);
            this.kryptonGroup1.Size = new System.Drawing.Size(248, 27);
            this.kryptonGroup1.TabIndex = 0;
            // 
            // MidiFilesPathTextBox
            // 
            this.MidiFilesPathTextBox.AcceptsTab = true;
            this.MidiFilesPathTextBox.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.MidiFilesFolderOpenButtonSpecAny});
            this.MidiFilesPathTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MidiFilesPathTextBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.MidiFilesPathTextBox.Location = new System.Drawing.Point(0, 0);
            this.MidiFilesPathTextBox.Name = "MidiFilesPathTextBox";
            this.MidiFilesPathTextBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // Read-only, so the folder path cannot be typed. The folder-open button spec attached
            // to the box runs MidiFilesFolderOpenButtonSpecAny_Click.
            this.MidiFilesPathTextBox.ReadOnly = true;
            this.MidiFilesPathTextBox.Size = new System.Drawing.Size(246, 24);
            this.MidiFilesPathTextBox.TabIndex = 0;
            // 
            // MidiFilesFolderOpenButtonSpecAny
            // 
            this.MidiFilesFolderOpenButtonSpecAny.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this.MidiFilesFolderOpenButtonSpecAny.ExtraText = "";
            this.MidiFilesFolderOpenButtonSpecAny.Image = global::XLib.Properties.Resources.document_open1;
            this.MidiFilesFolderOpenButtonSpecAny.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this.MidiFilesFolderOpenButtonSpecAny.Text = "";
            this.MidiFilesFolderOpenButtonSpecAny.UniqueName = "5A3BB927DD6D44525A3BB927DD6D4452";
            this.MidiFilesFolderOpenButtonSpecAny.Click += new System.EventHandler(this.MidiFilesFolderOpenButtonSpecAny_Click);
            // 
            // playerSplitContainer
            // 
            this.playerSplitContainer.ContainerBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.playerSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.playerSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            // FixedPanel Panel2 keeps the bottom control panel at its height when the container is
            // resized, so only the file tree in Panel1 grows or shrinks.
            this.playerSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.playerSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.playerSplitContainer.Name = "playerSplitContainer";
            this.playerSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.playerSplitContainer.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.playerSplitContainer.Panel1.Controls.Add(this.PhraseTree);
            this.playerSplitContainer.Panel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.playerSplitContainer.Panel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.playerSplitContainer.Panel2.Controls.Add(this.kryptonPanel4);
            this.playerSplitContainer.Panel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.playerSplitContainer.Panel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.playerSplitContainer.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.LowProfile;
            this.playerSplitContainer.Size = new System.Drawing.Size(248, 449);
            // 282 equals PhraseTree's height. Adding kryptonPanel4's 162 gives 444, and the
            // remaining 5 of the 449-pixel container is the splitter.
            this.playerSplitContainer.SplitterDistance = 282;
            this.playerSplitContainer.TabIndex = 0;
            // 
            // PhraseTree
            // 
            this.PhraseTree.Dock = System.Windows.Forms.DockStyle.Fill;
            // FullRowSelect highlights a selected node's whole row.
            this.PhraseTree.FullRowSelect = true;
            this.PhraseTree.ImageIndex = 0;
            this.PhraseTree.Location = new System.Drawing.Point(0, 0);
            this.PhraseTree.Name = "PhraseTree";
            // Two patterns separated by ';', one for .mid names and one for .kar names.
            this.PhraseTree.SearchPattern = "*.mid;*.kar";
            this.PhraseTree.SelectedImageIndex = 0;
            this.PhraseTree.ShowFiles = true;
            this.PhraseTree.Size = new System.Drawing.Size(248, 282);
            this.PhraseTree.TabIndex = 1;
            // A node double-click and a single node click run separate handlers.
            this.PhraseTree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.MidiFileSystemTreeView_NodeMouseDoubleClick);
            this.PhraseTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.MidiFileSystemTreeView_NodeMouseClick);
            // 
            // kryptonPanel4
            // 
            this.kryptonPanel4.Controls.Add(this.playerTranspose);
            // The player controls are placed by Location rather than docked. The order of these
            // Add calls therefore only decides which control is drawn in front where two overlap.
            this.kryptonPanel4.Controls.Add(this.tracksComboBox);
            this.kryptonPanel4.Controls.Add(this.MIDIFileLengthLabel);
            this.kryptonPanel4.Controls.Add(this.MIDIFilePPQNLabel);
            this.kryptonPanel4.Controls.Add(this.MIDIFileFormatLabel);
            this.kryptonPanel4.Controls.Add(this.playerGMCB);
            this.kryptonPanel4.Controls.Add(this.playerContinueButton);
            this.kryptonPanel4.Controls.Add(this.playerLoopTo);
            this.kryptonPanel4.Controls.Add(this.kryptonLabel1);
            this.kryptonPanel4.Controls.Add(this.playerLoopFrom);
            this.kryptonPanel4.Controls.Add(this.playerLoop);
            this.kryptonPanel4.Controls.Add(this.playerUseGlobalTempo);
            this.kryptonPanel4.Controls.Add(this.kryptonLabel3);
            this.kryptonPanel4.Controls.Add(this.playerTimeSig);
            this.kryptonPanel4.Controls.Add(this.playerTempo);
            this.kryptonPanel4.Controls.Add(this.playerSlider);
            this.kryptonPanel4.Controls.Add(this.playerStopButton);
            this.kryptonPanel4.Controls.Add(this.playerPlayButton);
            this.kryptonPanel4.Controls.Add(this.playerCounter);
            this.kryptonPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel4.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel4.Name = "kryptonPanel4";
            this.kryptonPanel4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonPanel4.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            // The panel is 248 by 162. In it, tracksComboBox forms the top row, the format, length
            // and PPQN labels sit at y 21, and the transport and loop controls sit below them.
            this.kryptonPanel4.Size = new System.Drawing.Size(248, 162);
            this.kryptonPanel4.TabIndex = 0;
            // 
            // playerTranspose
            // 
            this.playerTranspose.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.playerTranspose.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.playerTranspose.DropDownWidth = 44;
            this.playerTranspose.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            // 73 entries from -36 to +36. The entry at index i stands for i - 36; for example,
            // index 48 is "+12", and index 36 is "0", which matches the starting Text set below.
            this.playerTranspose.Items.AddRange(new object[] {
            "-36",
            "-35",
            "-34",
            "-33",
            "-32",
            "-31",
            "-30",
            "-29",
            "-28",
            "-27",
            "-26",
            "-25",
            "-24",
            "-23",
            "-22",
            "-21",
            "-20",
            "-19",
            "-18",
            "-17",
            "-16",
            "-15",
            "-14",
            "-13",
            "-12",
            "-11",
            "-10",
            "-9",
            "-8",
            "-7",
            "-6",
            "-5",
            "-4",
            "-3",
            "-2",
            "-1",
            "0",
            "+1",
            "+2",
            "+3",
            "+4",
            "+5",
            "+6",
            "+7",
            "+8",
            "+9",
            "+10",
            "+11",
            "+12",
            "+13",
            "+14",
            "+15",
            "+16",
            "+17",
            "+18",
            "+19",
            "+20",
            "+21",
            "+22",
            "+23",
            "+24",
            "+25",
            "+26",
            "+27",
            "+28",
            "+29",
            "+30",
            "+31",
            "+32",
            "+33",
            "+34",
            "+35",
            "+36"});
            this.playerTranspose.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.playerTranspose.Location = new System.Drawing.Point(186, 137);
            this.playerTranspose.Name = "playerTranspose";
            this.playerTranspose.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.playerTranspose.Size = new System.Drawing.Size(44, 20);
            this.playerTranspose.TabIndex = 23;
            // The transpose box starts showing "0".
            this.playerTranspose.Text = "0";
            // SelectionChangeCommitted is raised only when the user commits a choice, not when
            // code sets the selection. tracksComboBox and playerLoopTo use SelectedIndexChanged
            // instead.
            this.playerTranspose.SelectionChangeCommitted += new System.EventHandler(this.playerTranspose_SelectionChangeCommitted);
            this.playerTranspose.Enter += new System.EventHandler(this.playerTranspose_Enter);
            // 
            // tracksComboBox
            // 
            this.tracksComboBox.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.tracksComboBox.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.tracksComboBox.DropDownWidth = 251;
            this.tracksComboBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.tracksComboBox.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            // At y -1 and 248 wide, the box spans the full top row of the panel. It gets no items
            // here and starts with the text "All Tracks".
            this.tracksComboBox.Location = new System.Drawing.Point(0, -1);
            this.tracksComboBox.Name = "tracksComboBox";
            this.tracksComboBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.tracksComboBox.Size = new System.Drawing.Size(248, 20);
            this.tracksComboBox.TabIndex = 22;
            this.tracksComboBox.Text = "All Tracks";
            // SelectedIndexChanged is raised for selection changes made by code as well as by the
            // user.
            this.tracksComboBox.SelectedIndexChanged += new System.EventHandler(this.tracksComboBox_SelectedIndexChanged);
            // 
            // MIDIFileLengthLabel
            // 
            this.MIDIFileLengthLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            // The length label sits at x 73 in the row at y 21, between the format label at x 1
            // and the PPQN label at x 186.
            this.MIDIFileLengthLabel.Location = new System.Drawing.Point(73, 21);
            this.MIDIFileLengthLabel.Name = "MIDIFileLengthLabel";
            this.MIDIFileLengthLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.MIDIFileLengthLabel.Size = new System.Drawing.Size(101, 16);
            this.MIDIFileLengthLabel.TabIndex = 21;
            // Text and Values.Text are both set to the same string, as on the other labels here.
            this.MIDIFileLengthLabel.Text = "Length: 000:00:00";
            this.MIDIFileLengthLabel.Values.ExtraText = "";
            this.MIDIFileLengthLabel.Values.Image = null;
            this.MIDIFileLengthLabel.Values.Text = "Length: 000:00:00";
            // 
            // MIDIFilePPQNLabel
            // 
            this.MIDIFilePPQNLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.MIDIFilePPQNLabel.Location = new System.Drawing.Point(186, 21);
            this.MIDIFilePPQNLabel.Name = "MIDIFilePPQNLabel";
            this.MIDIFilePPQNLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.MIDIFilePPQNLabel.Size = new System.Drawing.Size(64, 16);
            this.MIDIFilePPQNLabel.TabIndex = 20;
            this.MIDIFilePPQNLabel.Text = "000 PPQN";
            this.MIDIFilePPQNLabel.Values.ExtraText = "";
            this.MIDIFilePPQNLabel.Values.Image = null;
            this.MIDIFilePPQNLabel.Values.Text = "000 PPQN";
            // 
            // MIDIFileFormatLabel
            // 
            this.MIDIFileFormatLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.MIDIFileFormatLabel.Location = new System.Drawing.Point(1, 21);
            this.MIDIFileFormatLabel.Name = "MIDIFileFormatLabel";
            this.MIDIFileFormatLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.MIDIFileFormatLabel.Size = new System.Drawing.Size(55, 16);
            this.MIDIFileFormatLabel.TabIndex = 19;
            this.MIDIFileFormatLabel.Text = "Format 0";
            this.MIDIFileFormatLabel.Values.ExtraText = "";
            this.MIDIFileFormatLabel.Values.Image = null;
            this.MIDIFileFormatLabel.Values.Text = "Format 0";
            // 
            // playerGMCB
            // 
            this.playerGMCB.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            // playerGMCB is a label showing "GM" at (143, 95), beside the transport buttons.
            this.playerGMCB.Location = new System.Drawing.Point(143, 95);
            this.playerGMCB.Name = "playerGMCB";
            this.playerGMCB.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.playerGMCB.Size = new System.Drawing.Size(41, 16);
            this.playerGMCB.TabIndex = 14;
            this.playerGMCB.Text = "GM";
            this.playerGMCB.Values.ExtraText = "";
            this.playerGMCB.Values.Image = null;
            this.playerGMCB.Values.Text = "GM";
            // 
            // playerContinueButton
            // 
            this.playerContinueButton.AutoSize = true;
            this.playerContinueButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.playerContinueButton.Location = new System.Drawing.Point(50, 73);
            this.playerContinueButton.Name = "playerContinueButton";
            // This button is the only control in this method with PaletteMode.Custom rather than
            // Global.
            this.playerContinueButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Custom;
            this.playerContinueButton.Size = new System.Drawing.Size(38, 38);
            this.playerContinueButton.TabIndex = 13;
            this.playerContinueButton.Values.ExtraText = "";
            // The button's image is the one object read through the resource manager created at
            // the start of the method. The three checked-state images are left null.
            this.playerContinueButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("playerContinueButton.Values.Image")));
            this.playerContinueButton.Values.ImageStates.ImageCheckedNormal = null;
            this.playerContinueButton.Values.ImageStates.ImageCheckedPressed = null;
            this.playerContinueButton.Values.ImageStates.ImageCheckedTracking = null;
            this.playerContinueButton.Values.Text = "";
            // Clicking the button runs playerContinueButton_Click.
            this.playerContinueButton.Click += new System.EventHandler(this.playerContinueButton_Click);
            // 
            // playerLoopTo
            // 
            this.playerLoopTo.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.playerLoopTo.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.playerLoopTo.DropDownWidth = 44;
            this.playerLoopTo.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.playerLoopTo.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            // playerLoopTo sits at (76, 138). The "-" of kryptonLabel1 is at x 56, just left of
            // it.
            this.playerLoopTo.Location = new System.Drawing.Point(76, 138);
            this.playerLoopTo.Name = "playerLoopTo";
            this.playerLoopTo.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.playerLoopTo.Size = new System.Drawing.Size(44, 20);
            this.playerLoopTo.TabIndex = 12;
            // The box gets no items here and starts showing "1".
            this.playerLoopTo.Text = "1";
            // Handled through SelectedIndexChanged, so selections set by code raise it too.
            this.playerLoopTo.SelectedIndexChanged += new System.EventHandler(this.playerLoopTo_SelectedIndexChanged);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel1.Location = new System.Drawing.Point(56, 141);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.kryptonLabel1.Size = new System.Drawing.Size(14, 16);
            this.kryptonLabel1.TabIndex = 11;
            this.kryptonLabel1.Text = "-";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "-";
            // 
            // playerLoopFrom
            // 
            this.playerLoopFrom.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.playerLoopFrom.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            // A 44-pixel drop-down width, the same as playerLoopTo's and playerTranspose's, which
            // are both 44 pixels wide.
            this.playerLoopFrom.DropDownWidth = 44;
        }
    }
}
