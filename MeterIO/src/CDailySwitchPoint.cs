/*
 * Packs the five fields of a daily switch point into two bytes and unpacks them again. Each
 * property reads or clears only its own bits, so setting one field leaves the others intact. Byte
 * 0 holds the hour in bits 0-4, the quarter in bits 5-6 and the low bit of the day type in bit 7.
 * Byte 1 holds the high bit of the day type in bit 0, the season in bits 1-2 and the function in
 * bits 3-6. Data exposes the packed buffer for reading or loading raw bytes.
 */
using System;
using System.Collections.Generic;

namespace MeterIO
{
    public class CDailySwitchPoint
    {
        /// <summary>
        /// Always two bytes long. Both start at zero, so a new point reads back 0 for every field.
        /// </summary>
        private byte[] mData;

        public CDailySwitchPoint()
        {
            mData = new byte[2];

            mData[0] = 0x00;
            mData[1] = 0x00;
        }

        public byte spHour
        {
            get
            {
                byte loByte = mData[0];

                loByte &= (0x1F);

                return loByte;
            }
            set
            {
                // Values above 0x17 (23) are ignored and the stored hour stays as it was.
                if ((value >= 0x00) && (value <= 0x17))
                {
                    // Clears bits 0-4 first so the new hour is not OR-ed into the old one.
                    mData[0] &= (0xE0);
                    mData[0] |= value;
                }
            }
        }

        public byte spQuarter
        {
            get
            {
                byte loByte = mData[0];

                loByte >>= 5;
                loByte &= (0x03);

                return loByte;
            }
            set
            {
                if ((value >= 0x00) && (value <= 0x03))
                {
                    byte nByte = value;

                    nByte <<= 5;

                    mData[0] &= (0x9F);
                    mData[0] |= nByte;
                }
            }
        }

        public byte spDayType
        {
            get
            {
                // The day type straddles the two bytes: bit 7 of byte 0 gives its bit 0, and bit 0
                // of byte 1 gives its bit 1.
                byte loByte = (byte)((mData[0] & (0x80)) >> 7);
                byte hiByte = (byte)((mData[1] & (0x01)) << 1);

                loByte |= hiByte;

                return loByte;
            }
            set
            {
                if ((value >= 0x00) && (value <= 0x03))
                {
                    // For value 2 (binary 10), value << 7 is 0x100 and the cast leaves 0x00 for
                    // byte 0, while value >> 1 puts 1 into bit 0 of byte 1; the getter then
                    // rebuilds 0 | (1 << 1) = 2.
                    byte loByte = (byte)(value << 7);
                    byte hiByte = (byte)(value >> 1);

                    mData[0] &= (0x7F);
                    mData[1] &= (0xFE);

                    mData[0] |= loByte;
                    mData[1] |= hiByte;
                }
            }
        }

        public byte spSeason
        {
            get
            {
                byte hiByte = (byte)((mData[1] & (0x06)) >> 1);

                return hiByte;
            }
            set
            {
                if ((value >= 0x00) && (value <= 0x03))
                {
                    byte hiByte = (byte)(value << 1);

                    mData[1] &= (0xF9);
                    mData[1] |= hiByte;
                }
            }
        }

        public byte spFunction
        {
            get
            {
                byte hiByte = mData[1];

                hiByte >>= 3;
                hiByte &= (0x0F);

                return hiByte;
            }
            set
            {
                // Only 1 to 8 are stored; 0 or anything above 8 leaves the field unchanged,
                // although the four bits could hold up to 15.
                if ((value >= 0x01) && (value <= 0x08))
                {
                    byte hiByte = value;

                    hiByte <<= 3;

                    // 0x87 clears bits 3-6 and keeps bit 7, the season and the day-type bit.
                    mData[1] &= (0x87);
                    mData[1] |= hiByte;
                }
            }
        }

        public byte[] Data
        {
            // Returns the internal buffer itself, so writing into the returned array changes the
            // fields directly.
            get { return mData; }
            // Copies into the existing buffer from index 0, so a one-byte array changes only byte
            // 0, and an array longer than two bytes makes CopyTo throw.
            set { value.CopyTo(mData, 0); }
        }
    }
}
