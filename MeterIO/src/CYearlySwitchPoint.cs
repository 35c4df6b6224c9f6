/*
 * Packs a yearly switch point into two bytes: the month in the low nibble of byte 0, the day in
 * the high nibble of byte 0 plus bit 0 of byte 1, the day of week in bits 1-3 of byte 1, and the
 * function in the high nibble of byte 1. Setters write only their own bits and ignore out-of-range
 * values, so the fields can be set in any order.
 */
using System;
using System.Collections.Generic;

namespace MeterIO
{
    public class CYearlySwitchPoint
    {
        private byte[] mData;

        public CYearlySwitchPoint()
        {
            mData = new byte[2];

            mData[0] = 0x00;
            mData[1] = 0x00;
        }

        public byte spDay
        {
            get
            {
                byte loByte = (byte)((mData[0] & (0xF0)) >> 4);
                // Shifting byte 1 left by 4 moves its bit 0 into bit 4 but also moves the
                // day-of-week bits into bits 5-7; the 0x1F mask below drops those.
                byte hiByte = (byte)(mData[1] << 4);

                loByte |= hiByte;
                loByte &= (0x1F);

                return loByte;
            }
            set
            {
                if ((value >= 0x00) && (value <= 0x1F))
                {
                    // For day 21 (binary 10101), the cast keeps 0101 in the high nibble of byte 0
                    // (0x50), and value >> 4 puts 1 into bit 0 of byte 1.
                    byte loByte = (byte)(value << 4);
                    byte hiByte = (byte)(value >> 4);

                    mData[0] &= (0x0F);
                    mData[1] &= (0xFE);

                    mData[0] |= loByte;
                    mData[1] |= hiByte;
                }
            }
        }

        public byte spMonth
        {
            get
            {
                byte loByte = (byte)(mData[0] & (0x0F));

                return loByte;
            }
            set
            {
                // Accepts 0 to 12; larger values leave the month unchanged.
                if ((value >= 0x00) && (value <= 0x0C))
                {
                    mData[0] &= (0xF0);
                    mData[0] |= value;
                }
            }
        }

        public byte spDayOfWeek
        {
            get
            {
                byte hiByte = (byte)((mData[1] & (0x0E)) >> 1);

                return hiByte;
            }
            set
            {
                if ((value >= 0x00) && (value <= 0x07))
                {
                    byte hiByte = (byte)(value << 1);

                    mData[1] &= (0xF1);
                    mData[1] |= hiByte;
                }
            }
        }

        public byte spFunction
        {
            get
            {
                byte hiByte = mData[1];

                hiByte >>= 4;
                hiByte &= (0x0F);

                return hiByte;
            }
            set
            {
                if ((value >= 0x01) && (value <= 0x0A))
                {
                    byte hiByte = value;

                    hiByte <<= 4;

                    // 0x0F keeps the day-of-week bits and the day's high bit while the function
                    // nibble is replaced.
                    mData[1] &= (0x0F);
                    mData[1] |= hiByte;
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
