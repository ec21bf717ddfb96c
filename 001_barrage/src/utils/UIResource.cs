/*
 * Supplies shared fonts, colours, badge images and pixel widths for drawing chat rows, all sized
 * from one static font size. setFontSize changes that size, and every image or width method then
 * switches on it: sizes 9, 11, 13 and 15 each have their own pixel values. Image methods resize a
 * resource bitmap to the current size, and the width methods return matching numbers so callers
 * can lay out text next to the images. All state is static, so a size change affects every later
 * call.
 */
using System.Drawing;

namespace barrage.utils {
    class UIResource
    {
        //默认值
        public static Font showFontStyle = new Font("微软雅黑",11);
        //用户名颜色
        public static Color commentNameColor = Color.FromArgb(254, 215, 49);
        //弹幕内容颜色
        public static Color commentTextColor = Color.FromArgb(0xde, 0xde, 0xde);
        //时间颜色
        public static Color timeColor = Color.FromArgb(0x7b, 0x7b, 0x7b);
        //进场消息颜色
        public static Color enterMsgColor = Color.FromArgb(0xea, 0x49, 0x8a);
        //礼物名颜色
        public static Color giftNameColor = Color.FromArgb(0x35, 0xa2, 0xe7);

        /// <summary>
        /// These two fields keep the resource images at their stored size; getVIP and getGuard load
        /// and resize their own copies instead.
        /// </summary>
        public static Bitmap bitmapVIP = Properties.Resources.VIP;
        public static Bitmap bitmapProtect = Properties.Resources.守护;

        /// <summary>
        /// Must stay equal to the size of showFontStyle, because every size switch below reads this
        /// field and not the font.
        /// </summary>
        public static int fontSize = 11;

        /// <summary>
        /// Sets both the number and the font together, so that images and text sizes agree.
        /// </summary>
        public static void setFontSize(int size)
        {
            fontSize = size;
            showFontStyle = new Font("微软雅黑", size);
        }

        /// <summary>
        /// Only noble levels 1 to 5 have an image; any other level returns null.
        /// </summary>
        public static Bitmap getNobileLevelLogo(int nobileLevel)
        {
            Bitmap bitmap = null;
            switch (nobileLevel)
            {
                default:
                    break;
                case 1:
                    bitmap = Scale(Properties.Resources.n_1);
                    break;
                case 2:
                    bitmap = Scale(Properties.Resources.n_2);
                    break;
                case 3:
                    bitmap = Scale(Properties.Resources.n_3);
                    break;
                case 4:
                    bitmap = Scale(Properties.Resources.n_4);
                    break;
                case 5:
                    bitmap = Scale(Properties.Resources.n_5);
                    break;
            }

            return bitmap;
        }

        /// <summary>
        /// Resizes to a square that matches the font size, for example 14 by 14 at size 11. For a
        /// font size other than 9, 11, 13 or 15 no case matches and null is returned.
        /// </summary>
        public static Bitmap Scale(Bitmap bitmap)
        {
            Bitmap bitmapscale = null;

            switch (fontSize)
            {
                default:
                    break;
                case 9:
                    bitmapscale = new Bitmap(bitmap, new Size(12, 12));
                    break;
                case 11:
                    bitmapscale = new Bitmap(bitmap, new Size(14, 14));
                    break;
                case 13:
                    bitmapscale = new Bitmap(bitmap, new Size(16, 16));
                    break;
                case 15:
                    bitmapscale = new Bitmap(bitmap, new Size(20, 20));
                    break;
            }

            return bitmapscale;
        }

        /// <summary>
        /// Picks a background by level range, writes the level number on it in white, then returns
        /// a copy resized to the current font size.
        /// </summary>
        public static Bitmap getLevelLogo(int level)
        {
            Bitmap bitmap = null;
            // Ranges are checked from the lowest upward, so the first bound the level does not
            // exceed wins: level 60 fails 25, 50 and 58 and takes the 59 to 67 image. Zero and
            // negative levels take the first image.
            if (level <= 25)
            {
                bitmap = Properties.Resources._1_25;
            }
            else if (level <= 50)
            {
                bitmap = Properties.Resources._26_50;
            }
            else if (level <= 58)
            {
                bitmap = Properties.Resources._51_58;
            }
            else if (level <= 67)
            {
                bitmap = Properties.Resources._59_67;
            }
            else if (level <= 75)
            {
                bitmap = Properties.Resources._68_75;
            }
            else if (level <= 81)
            {
                bitmap = Properties.Resources._76_81;
            }
            else if (level <= 87)
            {
                bitmap = Properties.Resources._82_87;
            }
            else if (level <= 92)
            {
                bitmap = Properties.Resources._88_92;
            }
            else if (level <= 96)
            {
                bitmap = Properties.Resources._93_96;
            }
            else if (level <= 99)
            {
                bitmap = Properties.Resources._97_99;
            }

            Graphics g = Graphics.FromImage(bitmap);

            // The "00" format pads to two digits, so level 5 is drawn as "05".
            string text = level.ToString("00");

            Font drawFont = new Font("Arial", 10, FontStyle.Bold);
            SolidBrush drawBrush = new SolidBrush(Color.FromArgb(254, 254, 254));
            // The text is drawn at a fixed point on the unscaled bitmap, before the resize below
            // shrinks it.
            g.DrawString(text, drawFont, drawBrush, new PointF(15,3));


            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);

            Bitmap bitmapscale = null;
            // The sizes keep a wide shape, about 1.8 times wider than tall, for example 25 by 14
            // at size 11.
            switch (fontSize)
            {
                default:
                    break;
                case 9:
                    bitmapscale = new Bitmap(bitmap, new Size(21, 12));
                    break;
                case 11:
                    bitmapscale = new Bitmap(bitmap, new Size(25, 14));
                    break;
                case 13:
                    bitmapscale = new Bitmap(bitmap, new Size(29, 16));
                    break;
                case 15:
                    bitmapscale = new Bitmap(bitmap, new Size(36, 20));
                    break;
            }

            // The resized copy is a new bitmap, so the drawn-on source and the drawing objects can
            // be disposed before it is returned.
            g.Dispose();
            drawFont.Dispose();
            drawBrush.Dispose();
            bitmap.Dispose();

            return bitmapscale;
        }

        /// <summary>
        /// Returns the same widths that getLevelLogo produces at each font size; for other sizes it
        /// falls back to 21, the size 9 width.
        /// </summary>
        public static int LevelLogoWidth()
        {
            int width = 21;
            switch (fontSize)
            {
                default:
                    break;
                case 9:
                    width = 21;
                    break;
                case 11:
                    width = 25;
                    break;
                case 13:
                    width = 29;
                    break;
                case 15:
                    width = 36;
                    break;
            }
            return width;
        }

        public static Bitmap getVIP()
        {
            // This local shadows the static field of the same name.
            Bitmap bitmapVIP = Properties.Resources.VIP;
            Bitmap bitmap = null;

            switch (fontSize)
            {
                default:
                    break;
                case 9:
                    bitmap = new Bitmap(bitmapVIP, new Size(12, 12));
                    break;
                case 11:
                    bitmap = new Bitmap(bitmapVIP, new Size(14, 14));
                    break;
                case 13:
                    bitmap = new Bitmap(bitmapVIP, new Size(16, 16));
                    break;
                case 15:
                    bitmap = new Bitmap(bitmapVIP, new Size(20, 20));
                    break;
            }

            return bitmap;
        }

        public static Bitmap getGuard()
        {
            // This local also shadows a static field of the same name.
            Bitmap bitmapProtect = Properties.Resources.守护;
            Bitmap bitmap = null;

            switch (fontSize)
            {
                default:
                    break;
                case 9:
                    bitmap = new Bitmap(bitmapProtect, new Size(12, 12));
                    break;
                case 11:
                    bitmap = new Bitmap(bitmapProtect, new Size(14, 14));
                    break;
                case 13:
                    bitmap = new Bitmap(bitmapProtect, new Size(16, 16));
                    break;
                case 15:
                    bitmap = new Bitmap(bitmapProtect, new Size(20, 20));
                    break;
            }

            return bitmap;
        }

        /// <summary>
        /// Each width is a few pixels more than the square icon size at that font size, for example
        /// 19 against 14 at size 11 and 24 against 20 at size 15. Other sizes give 16.
        /// </summary>
        public static int logoWidth()
        {
            int width = 16;
            switch (fontSize)
            {
                default:
                    break;
                case 9:
                    width = 17;
                    break;
                case 11:
                    width = 19;
                    break;
                case 13:
                    width = 21;
                    break;
                case 15:
                    width = 24;
                    break;
            }

            return width;
        }

        /// <summary>
        /// Only sizes 13 and 15 add extra pixels, 6 and 4; every other size returns 0.
        /// </summary>
        public static int enterFixWidth()
        {
            int width = 0;
            switch (fontSize)
            {
                default:
                    break;
                case 9:
                    width = 0;
                    break;
                case 11:
                    width = 0;
                    break;
                case 13:
                    width = 6;
                    break;
                case 15:
                    width = 4;
                    break;
            }

            return width;
        }

        /// <summary>
        /// Every case, including the default, returns 0.
        /// </summary>
        public static int commentFixWidth()
        {
            int width = 0;
            switch (fontSize)
            {
                default:
                    break;
                case 9:
                    width = 0;
                    break;
                case 11:
                    width = 0;
                    break;
                case 13:
                    width = 0;
                    break;
                case 15:
                    width = 0;
                    break;
            }

            return width;
        }
    }
}
