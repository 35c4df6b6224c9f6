/*
 * Packs a one-off switch point into three bytes: the year in bits 0-6 of byte 0, the month across
 * bit 7 of byte 0 and bits 0-2 of byte 1, the day in bits 3-7 of byte 1, and the function in the
 * low nibble of byte 2. Each setter clears only its own bits before OR-ing in the new value. An
 * out-of-range input silently keeps the old value.
 */
using System;
using System.Collections.Generic;

namespace MeterIO
{
    public class CNonRepeatingSwitchPoint
    {
        private byte[] mData;

        public CNonRepeatingSwitchPoint()
        {
            mData = new byte[3];

            mData[0] = 0x00;
            mData[1] = 0x00;
            mData[2] = 0x00;
        }

        public byte spYear
        {
            get
            {
                byte loByte = (byte)((mData[0] & (0x7F)));

                return loByte;
            }
            set
            {
                // Accepts 0 to 99 (0x63), which fits in the seven bits.
                if ((value >= 0x00) && (value <= 0x63))
                {
                    mData[0] &= (0x80);
                    mData[0] |= value;
                }
            }
        }

        public byte spMonth
        {
            get
            {
                // For month 12, byte 0 bit 7 is 0 and byte 1 bits 0-2 are 110, so this gives 0 |
                // (6 << 1) = 12; the 0x0F mask keeps the result to four bits.
                byte loByte = (byte)((mData[0] & (0x80)) >> 7);
                byte hiByte = (byte)((mData[1] & (0x07)) << 1);

                loByte |= hiByte;
                loByte &= (0x0F);

                return (loByte);
            }
            set
            {
                if ((value >= 0x01) && (value <= 0x0C))
                {
                    // The cast keeps only bit 0 of the month in bit 7, and value >> 1 carries bits
                    // 1-3 into bits 0-2 of byte 1.
                    byte loByte = (byte)(value << 7);
                    byte hiByte = (byte)(value >> 1);

                    mData[0] &= (0x7F);
                    mData[1] &= (0xF8);

                    mData[0] |= loByte;
                    mData[1] |= hiByte;
                }
            }
        }

        public byte spDay
        {
            get
            {
                byte hiByte = (byte)((mData[1] & (0xF8)) >> 3);

                hiByte &= (0x1F);

                return hiByte;
            }
            set
            {
                if ((value >= 0x01) && (value <= 0x1F))
                {
                    byte hiByte = (byte)(value << 3);

                    mData[1] &= (0x07);
                    mData[1] |= hiByte;
                }
            }
        }

        public byte spFunction
        {
            get
            {
                byte hiByte = (byte)(mData[2] & (0x0F));

                return hiByte;
            }
            set
            {
                if ((value >= 0x01) && (value <= 0x0A))
                {
                    // The high nibble of byte 2 is kept as it was; no property here writes it.
                    mData[2] &= (0xF0);
                    mData[2] |= value;
                }
            }
        }

        public byte[] Data
        {
            get { return mData; }
            set { value.CopyTo(mData, 0); }
        }
    }
}
