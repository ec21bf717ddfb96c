using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace barrage.utils
{
    /// <summary>
    /// The RichTextBox both panes draw into. Text set through SelectedText takes the
    /// SelectionFont and SelectionColor set just before it, as on Windows; Mono's RichTextBox
    /// applies them at the caret only at the start of an empty line.
    /// </summary>
    public class AlphaRichTextBox : RichTextBox
    {
        private const int EM_SETPARAFORMAT = 0x0447;
        private const uint PFM_LINESPACING = 0x0100;
        // dyLineSpacing is the exact spacing between lines, in twips.
        private const byte LINE_SPACING_EXACT = 4;

        [StructLayout(LayoutKind.Sequential)]
        private struct PARAFORMAT2
        {
            public int cbSize;
            public uint dwMask;
            public short wNumbering;
            public short wReserved;
            public int dxStartIndent;
            public int dxRightIndent;
            public int dxOffset;
            public short wAlignment;
            public short cTabCount;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public int[] rgxTabs;
            public int dySpaceBefore;
            public int dySpaceAfter;
            public int dyLineSpacing;
            public short sStyle;
            public byte bLineSpacingRule;
            public byte bOutlineLevel;
            public short wShadingWeight;
            public short wShadingStyle;
            public short wNumberingStart;
            public short wNumberingStyle;
            public short wNumberingTab;
            public short wBorderSpace;
            public short wBorderWidth;
            public short wBorders;
        }

        [DllImport("User32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref PARAFORMAT2 lParam);

        // Windows, where the RichEdit control draws the box; elsewhere Mono's RichTextBox does.
        private static readonly bool hasUser32 = Environment.OSVersion.Platform == PlatformID.Win32NT;

        private Font nextFont;
        private Color nextColor;
        // What SelectedText inserted since the box was last empty: text, font and colour.
        private readonly List<Tuple<string, Font, Color>> runs = new List<Tuple<string, Font, Color>>();
        private bool insertedHidden;

        /// <summary>
        /// Under Mono it is only kept for the next SelectedText: set at the caret, Mono leaves an
        /// empty run there that its line wrapping later trips over.
        /// </summary>
        public new Font SelectionFont
        {
            get => base.SelectionFont;
            set
            {
                nextFont = value;
                if (hasUser32) base.SelectionFont = value;
            }
        }

        public new Color SelectionColor
        {
            get => base.SelectionColor;
            set
            {
                nextColor = value;
                if (hasUser32) base.SelectionColor = value;
            }
        }

        public override string SelectedText
        {
            get => base.SelectedText;
            set
            {
                if (hasUser32)
                {
                    base.SelectedText = value;
                    return;
                }

                // Mono keeps no fonts or colours for text inserted before the handle exists.
                if (!IsHandleCreated) CreateHandle();
                var start = SelectionStart;
                base.SelectedText = value;
                if (nextFont == null) return;
                Select(start, value.Length);
                base.SelectionFont = nextFont;
                base.SelectionColor = nextColor;
                Select(start + value.Length, 0);
                runs.Add(Tuple.Create(value, nextFont, nextColor));
                insertedHidden |= !Visible;
            }
        }

        /// <summary>
        /// Mono lays out text inserted while the box is hidden with overlapping lines, so once it
        /// shows, what it holds is inserted again.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible || !insertedHidden) return;
            insertedHidden = false;
            var held = runs.ToArray();
            Clear();
            foreach (var run in held)
            {
                SelectionFont = run.Item2;
                SelectionColor = run.Item3;
                SelectedText = run.Item1;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (TextLength == 0) runs.Clear();
        }

        /// <summary>
        /// Sets an exact line spacing in twips where the RichEdit control exists (Windows);
        /// elsewhere it does nothing.
        /// </summary>
        public void setLineHeight(int twips)
        {
            if (!hasUser32) return;
            var format = new PARAFORMAT2();
            format.cbSize = Marshal.SizeOf(format);
            format.dwMask = PFM_LINESPACING;
            format.dyLineSpacing = twips;
            format.bLineSpacingRule = LINE_SPACING_EXACT;
            SendMessage(Handle, EM_SETPARAFORMAT, IntPtr.Zero, ref format);
        }
    }
}
