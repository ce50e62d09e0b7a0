/*
 * Converts between int values and four-byte arrays. ToInt32 and IntToArray use
 * most-significant-byte-first order, ToInt32 by reversing the bytes before BitConverter, which
 * reads big-endian on a little-endian host. ArrayToInt adds bytes least significant first.
 */
using System;

namespace Welsalio {
    public class BigEndian {
        public int ToInt32(byte[] buffer) {
            byte[] bigEndianBuffer = new byte[4];
            // A null buffer, or one not exactly four bytes long, yields 0, which cannot be told
            // apart from a stored zero.
            if (buffer == null) {
                return 0;
            }
            if (buffer.Length != 4) {
                return 0;
            }
            bigEndianBuffer[0] = buffer[3];
            bigEndianBuffer[1] = buffer[2];
            bigEndianBuffer[2] = buffer[1];
            bigEndianBuffer[3] = buffer[0];

            return BitConverter.ToInt32(bigEndianBuffer, 0);
        }

        public byte[] IntToArray(int val) {
            byte[] temp = new byte[4];
            byte[] tempBig = new byte[4];
            for (int i = 0; i < 4; i++) {
                temp[i] = (byte)(val >> (i * 8));
            }
            tempBig[0] = temp[3];
            tempBig[1] = temp[2];
            tempBig[2] = temp[1];
            tempBig[3] = temp[0];

            return tempBig;
        }

        /// <summary>
        /// Any length is accepted and byte i is shifted by 8*i, so {0x78,0x56,0x34,0x12} gives
        /// 0x12345678, the reverse of IntToArray's order.
        /// </summary>
        public int ArrayToInt(byte[] bytes) {
            int val = 0;
            for (int i = 0; i < bytes.Length; i++) {
                val += bytes[i] << (i * 8);
            }
            return val;
        }
    }
}
