/*
 * Runs a borderless, always-on-top overlay with two rich text panes: comments and room entries
 * above, gifts below. A 2-second mainTimer starts a background thread for each fetch job whose
 * LoginUserInfo flag is set, and a second 2-second updateUITimer draws whatever AppData.getAllData
 * returns into the panes. customerInit is the reset path used at start, from the refresh menu
 * item, and on the refresh and font-size window messages. On every call after the first it saves
 * the current messages to the message store; each call then clears AppData and both panes, rereads
 * login fields from data.ini and reloads the saved messages for the room. Other processes drive
 * the window through the custom messages handled in DefWndProc.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using barrage.comment;
using barrage.data;
using barrage.giftRecord;
using barrage.liveRoomCondition;
using barrage.model;
using barrage.utils;
using SharpConfig;
using SimulatorRR.utils;
using Cydenix.Service;
using Timer = System.Windows.Forms.Timer;

namespace barrage
{
    /// <summary>
    ///     主窗口
    /// </summary>
    public class mainForm : Form
    {
        /// <summary>
        /// Application-defined window messages above WM_USER (0x0400), so they do not collide with
        /// system messages; DefWndProc maps them to refresh, hide, show, exit and font size, with
        /// the size carried in WParam.
        /// </summary>
        public const int WM_MSG_REFRESH = 0x0501;
        public const int WM_MSG_HIDE = 0x0502;
        public const int WM_MSG_SHOW = 0x0503;
        public const int WM_MSG_EXIT = 0x0504;
        public const int WM_MSG_FONT_SIZE = 0x0505;

        private IContainer components = null;

        /// <summary>
        /// A bordered label 1 pixel high at y 460 that draws the divider between the comment pane
        /// (y 24, height 425) and the gift pane (y 468).
        /// </summary>
        private Label label1;

        private AlphaRichTextBox commentTextBox;
        private AlphaRichTextBox giftTextBox;

        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 固定ToolStripMenuItem;
        private ToolStripMenuItem 取消ToolStripMenuItem;

        /// <summary>
        /// Both timers tick every 2000 ms: mainTimer launches fetch threads and updateUITimer
        /// redraws from AppData; both start at the end of the constructor.
        /// </summary>
        private Timer mainTimer;
        private Timer updateUITimer;
        private ToolStripMenuItem 关闭助手ToolStripMenuItem;
        private ToolStripMenuItem 刷新StripMenuItem;

        /// <summary>
        /// Folder under the user's application data that holds data.ini and msg.db; set in the
        /// constructor before any file is opened.
        /// </summary>
        public string path = "";

        /// <summary>
        ///     配置信息
        /// </summary>
        public Configuration config;

        /// <summary>
        ///     是否可允许拖拽窗口
        /// </summary>
        public DragMove dragMove;

        /// <summary>
        /// Becomes false after the first customerInit, so only that call, made from the
        /// constructor, skips saving messages to the store.
        /// </summary>
        private bool isFirst = true;

        /// <summary>
        /// The first argument is the font size (12, 14, 16 or 18); 14 when none is given.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // A non-numeric first argument makes int.Parse throw before the form exists; a number
            // other than 12, 14, 16 or 18 matches no case in setTextFontSize and leaves font and
            // line height unchanged.
            Application.Run(new mainForm(args.Length > 0 ? int.Parse(args[0]) : 14));
        }

        /// <summary>
        /// The form is docked against the point returned for the RRLive process: with that point at
        /// (1200, 40) and the form 330 wide, Location becomes (870, 40), putting the right edge on
        /// the point; for an X of 330 or less it becomes (0, 40).
        /// </summary>
        public mainForm(int fontSize)
        {
            // Must run first, because the text boxes and timers used below are created here.
            InitializeComponent();
            // The font is set before customerInit draws anything, so the first rendering already
            // uses it.
            setTextFontSize(fontSize);
            //设置数据保存地址
            path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\obs-studio";
            //根据游戏进程位置固定窗口位置
            var point = LocationHelper.getProcessLocation("RRLive");
            //如果游戏窗口宽度大于此窗口宽度则靠右停靠，否则在窗口宽度位置停靠
            if (point.X > Width)
                Location = new Point(point.X - Width, point.Y);
            else
                Location = new Point(0, point.Y);
            //窗口置顶
            TopMost = true;
            //窗口可移动
            dragMove = new DragMove(this, new List<Control> {commentTextBox, giftTextBox});
            commentTextBox.Multiline = true;
            giftTextBox.Multiline = true;
            //初始化数据库连接
            RRMessageService.Init(path + "\\msg.db");
            //初始化数据
            customerInit();
            // Registered after the first customerInit, so closing saves whatever AppData holds at
            // that moment.
            FormClosing += mainForm_FormClosing;
            // The timers start last, after the store is open and the config has been read, so the
            // first tick sees the loaded login state.
            mainTimer.Start();
            updateUITimer.Start();
        }

        /// <summary>
        /// Order matters: the current messages are written to the store before AppData.Reset
        /// discards them, and the config is read before the login check that decides whether saved
        /// messages for live_room_id are loaded back.
        /// </summary>
        private void customerInit()
        {
            if (!isFirst)
            {
                // The store is cleared and then rewritten in full rather than appended to, so
                // afterwards it holds exactly AppData.appAllData.
                RRMessageService.Clear();
                RRMessageService.SaveAllMessage(AppData.appAllData);
            }

            AppData.Reset();
            commentTextBox.Clear();
            giftTextBox.Clear();
            config = Configuration.LoadFromFile(path + "\\data.ini", Encoding.UTF8);
            readFromConfig();
            // Saved messages are reloaded only for a logged-in user with a positive user_id and
            // live_room_id; otherwise both panes stay empty until new data arrives.
            if (LoginUserInfo.isLogin && LoginUserInfo.user_id > 0 && LoginUserInfo.live_room_id > 0)
            {
                var allMessage = RRMessageService.GetAllMessage(LoginUserInfo.live_room_id);
                AppData.initData(allMessage);
            }

            // Redraws at once instead of waiting up to 2 s for updateUITimer.
            updateUI();
            isFirst = false;
        }

        /// <summary>
        /// Maps the requested size to a UIResource font size two lower (12→9, 14→11, 16→13, 18→15)
        /// and sets a line height on both panes; any other value matches no case and changes
        /// nothing.
        /// </summary>
        private void setTextFontSize(int size)
        {
            switch (size)
            {
                case 12: //小
                    UIResource.setFontSize(9);
                    commentTextBox.setLineHeight(320);
                    giftTextBox.setLineHeight(320);
                    break;
                case 14: //中
                    UIResource.setFontSize(11);
                    commentTextBox.setLineHeight(320);
                    giftTextBox.setLineHeight(320);
                    break;
                case 16: //大
                    UIResource.setFontSize(13);
                    commentTextBox.setLineHeight(360);
                    giftTextBox.setLineHeight(360);
                    break;
                case 18: //超大
                    UIResource.setFontSize(15);
                    commentTextBox.setLineHeight(450);
                    giftTextBox.setLineHeight(450);
                    break;
            }
        }

        /// <summary>
        /// Catches the custom messages before default handling; every other message goes to
        /// base.DefWndProc unchanged.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_MSG_REFRESH: //刷新数据
                    customerInit();
                    break;
                case WM_MSG_HIDE: //隐藏窗口
                    Hide();
                    break;
                case WM_MSG_SHOW: //显示窗口
                    Show();
                    break;
                case WM_MSG_EXIT: //退出
                    Close();
                    break;
                case WM_MSG_FONT_SIZE: //字体大小
                    // WParam carries the size, e.g. 16; customerInit then clears both panes and
                    // redraws, so reloaded lines use the new font.
                    var fontSize = (int) m.WParam;
                    setTextFontSize(fontSize);
                    customerInit();
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Same clear-then-save step as customerInit, so the store holds the current messages when
        /// the window closes.
        /// </summary>
        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            RRMessageService.Clear();
            RRMessageService.SaveAllMessage(AppData.appAllData);
        }

        /// <summary>
        ///     从配置文件中读取数据
        /// </summary>
        private void readFromConfig()
        {
            // The keys are read in order inside one try; the first value GetValue cannot convert
            // throws and stops the rest, so earlier fields keep their new values and later ones
            // keep what they had.
            try
            {
                LoginUserInfo.isLogin = config["root"]["isLogin"].GetValue<bool>();
                LoginUserInfo.session_key = config["root"]["session_key"].GetValue<string>();
                LoginUserInfo.user_id = config["root"]["user_id"].GetValue<long>();
                LoginUserInfo.live_room_id = config["root"]["live_room_id"].GetValue<long>();
                LoginUserInfo.user_secret_key = config["root"]["user_secret_key"].GetValue<string>();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends one line: level badge, a gap, the user name, 进入了直播间, then padding so the time
        /// sits near the right of a 300-pixel row. The padding is 300 minus the measured text width
        /// minus the badge width plus enterFixWidth; e.g. text 180 wide, badge 40 and fix 0 give
        /// 80, which addSpace turns into 77 spaces.
        /// </summary>
        private void addEnterUser(string userName, long when, int userLevel)
        {
            var maxWidth = 300;
            var width = UIResource.LevelLogoWidth();
            // Reset to 0 so the entry starts flush left even when the previous comment body left
            // the indent at 30.
            commentTextBox.SelectionIndent = 0;
            //level
            Clipboard.SetDataObject(UIResource.getLevelLogo(userLevel), true);
            var format = DataFormats.GetFormat(DataFormats.Bitmap);
            if (commentTextBox.CanPaste(format))
                commentTextBox.Paste(format);
            //10 pixel
            addSpace(commentTextBox, 10);
            //userName
            commentTextBox.SelectionColor = UIResource.enterMsgColor;
            commentTextBox.SelectionFont = UIResource.showFontStyle;
            commentTextBox.SelectedText = userName;
            //进入了直播间
            commentTextBox.SelectionColor = UIResource.enterMsgColor;
            commentTextBox.SelectionFont = UIResource.showFontStyle;
            commentTextBox.SelectedText = "进入了直播间";
            //when
            var time = TimerHelper.formatTimeStampHMS(when) + "\n";
            var tWidth = TextRenderer.MeasureText(userName + "进入了直播间" + time, UIResource.showFontStyle).Width;
            var space = maxWidth - tWidth - width + UIResource.enterFixWidth();
            addSpace(commentTextBox, space);
            commentTextBox.SelectionFont = UIResource.showFontStyle;
            commentTextBox.SelectionColor = UIResource.timeColor;
            commentTextBox.SelectedText = time;
        }

        /// <summary>
        /// Appends a header line (level badge, name, optional badges, right-aligned time) and then
        /// the comment text on its own line indented 30 pixels. flag is a bit set: 4 adds the
        /// nobile badge when nobileLevel is above 0, 2 adds the VIP badge and 1 the guard badge.
        /// Each drawn badge adds logoWidth to the width taken off the padding. Example: flag 5 with
        /// nobileLevel 0 shows only the guard badge, because bit 4 is ignored without a level.
        /// </summary>
        private void addComment(string name, string comment, long when, int userLevel, int nobileLevel, int flag)
        {
            var maxWidth = 300;
            var width = UIResource.LevelLogoWidth();

            commentTextBox.SelectionIndent = 0;
            //level
            Clipboard.SetDataObject(UIResource.getLevelLogo(userLevel), true);
            var format = DataFormats.GetFormat(DataFormats.Bitmap);
            if (commentTextBox.CanPaste(format))
                commentTextBox.Paste(format);
            //10 pixel
            addSpace(commentTextBox, 10);
            //userName
            commentTextBox.SelectionColor = UIResource.commentNameColor;
            commentTextBox.SelectionFont = UIResource.showFontStyle;
            commentTextBox.SelectedText = name;
            //nobile
            if ((flag & 4) != 0 && nobileLevel > 0)
            {
                addSpace(commentTextBox, 8);
                Clipboard.SetDataObject(UIResource.getNobileLevelLogo(nobileLevel), true);
                format = DataFormats.GetFormat(DataFormats.Bitmap);
                if (commentTextBox.CanPaste(format))
                    commentTextBox.Paste(format);
                width += UIResource.logoWidth();
            }

            //vip
            if ((flag & 2) != 0)
            {
                addSpace(commentTextBox, 8);
                Clipboard.SetDataObject(UIResource.getVIP(), true);
                format = DataFormats.GetFormat(DataFormats.Bitmap);
                if (commentTextBox.CanPaste(format))
                    commentTextBox.Paste(format);
                width += UIResource.logoWidth();
            }

            //guard
            if ((flag & 1) != 0)
            {
                addSpace(commentTextBox, 8);
                Clipboard.SetDataObject(UIResource.getGuard(), true);
                format = DataFormats.GetFormat(DataFormats.Bitmap);
                if (commentTextBox.CanPaste(format))
                    commentTextBox.Paste(format);
                width += UIResource.logoWidth();
            }

            //when
            var time = TimerHelper.formatTimeStampHMS(when) + "\n";
            // Only the name and time are measured here; badge widths are already in width, and
            // commentFixWidth adjusts the total.
            var tWidth = TextRenderer.MeasureText(name + time, UIResource.showFontStyle).Width;
            var space = maxWidth - tWidth - width + UIResource.commentFixWidth();
            addSpace(commentTextBox, space);
            commentTextBox.SelectionFont = UIResource.showFontStyle;
            commentTextBox.SelectionColor = UIResource.timeColor;
            commentTextBox.SelectedText = time;
            //comment
            commentTextBox.SelectionIndent = 30;
            commentTextBox.SelectionColor = UIResource.commentTextColor;
            commentTextBox.SelectionFont = UIResource.showFontStyle;
            commentTextBox.SelectedText = comment + "\n";
        }

        /// <summary>
        /// One shared 2-point font for padding, so each space adds only a small width and the
        /// padding can be fine-grained.
        /// </summary>
        private static readonly Font spaceFont = new Font("微软雅黑", 2);

        /// <summary>
        /// Writes size minus 3 spaces in spaceFont, e.g. 10 gives 7 and 8 gives 5; sizes below 4,
        /// including negative ones from a line wider than the row, write nothing.
        /// </summary>
        private void addSpace(AlphaRichTextBox alphaRichTextBox, int size)
        {
            var spaces = "";
            if (size >= 4)
            {
                for (var i = 0; i < size - 3; i++)
                    spaces += " ";
                alphaRichTextBox.SelectionFont = spaceFont;
                alphaRichTextBox.SelectionColor = UIResource.timeColor;
                alphaRichTextBox.SelectedText = spaces;
            }
        }

        /// <summary>
        /// Appends one gift line: level badge, name, 送了, gift name, ×count, and the time padded
        /// toward the right of a 300-pixel row. Unlike entry and comment lines it adds no fix
        /// width, so the padding is 300 minus the measured text minus the badge width.
        /// </summary>
        private void addGift(string name, string gift, int number, long when, int userLevel)
        {
            var maxWidth = 300;
            var width = UIResource.LevelLogoWidth();
            //userBadge
            Clipboard.SetDataObject(UIResource.getLevelLogo(userLevel), true);
            var format = DataFormats.GetFormat(DataFormats.Bitmap);
            if (giftTextBox.CanPaste(format))
                giftTextBox.Paste(format);
            addSpace(giftTextBox, 10);
            //user
            giftTextBox.SelectionColor = UIResource.commentNameColor;
            giftTextBox.SelectionFont = UIResource.showFontStyle;
            giftTextBox.SelectedText = name;
            //送了
            giftTextBox.SelectionFont = UIResource.showFontStyle;
            giftTextBox.SelectionColor = UIResource.timeColor;
            giftTextBox.SelectedText = "送了";
            //gift name
            giftTextBox.SelectionFont = UIResource.showFontStyle;
            giftTextBox.SelectionColor = UIResource.giftNameColor;
            giftTextBox.SelectedText = gift;
            //number
            giftTextBox.SelectionFont = UIResource.showFontStyle;
            // The count is drawn in a fixed color rather than one taken from UIResource.
            giftTextBox.SelectionColor = Color.FromArgb(255, 77, 148);
            giftTextBox.SelectedText = "×" + number;
            //when
            var time = TimerHelper.formatTimeStampHMS(when) + "\n";
            var tWidth = TextRenderer.MeasureText(name + "送了" + gift + "×" + number + time, UIResource.showFontStyle)
                .Width;
            var space = maxWidth - tWidth - width;
            addSpace(giftTextBox, space);
            giftTextBox.SelectionFont = UIResource.showFontStyle;
            giftTextBox.SelectionColor = UIResource.timeColor;
            giftTextBox.SelectedText = time;
        }

        /// <summary>
        /// Every 2 s, starts one new thread for each job whose flag is set. Nothing here waits for
        /// or stops an earlier thread, so a flag that is still set on the next tick starts the job
        /// again. The live-room condition job is launched whenever its bRunning flag is false. The
        /// gift job is no longer launched once GiftRecordController clears bGetGift after a 200
        /// reply.
        /// </summary>
        private void mainTimer_Tick(object sender, EventArgs e)
        {
            if (!LiveRoomConditionController.bRunning)
            {
                var runner = new LiveRoomConditionController();
                var thread = new Thread(runner.Excute);
                thread.Start();
            }

            if (LoginUserInfo.bGetUser)
            {
                var runner = new EnterLiveRoomController();
                var thread = new Thread(runner.Excute);
                thread.Start();
            }

            if (LoginUserInfo.bGetComment)
            {
                var runner = new CommentController();
                var thread = new Thread(runner.Excute);
                thread.Start();
            }

            if (LoginUserInfo.bGetGift)
            {
                var runner = new GiftRecordController();
                var thread = new Thread(runner.Excute);
                thread.Start();
            }
        }

        /// <summary>
        /// Enter and comment messages go to the comment pane, and every other type goes to the gift
        /// pane. The caret is moved to the end before appending, so new text lands after the old.
        /// It is moved again afterwards to scroll to the newest line. Badges are pasted through the
        /// clipboard, so what the user had copied is put back once they are drawn.
        /// </summary>
        private void updateUI()
        {
            // Messages are drawn in the order this list returns them.
            var allData = AppData.getAllData();
            IDataObject copied = null;
            try
            {
                // The clipboard is read, and so later restored, only when there is something to
                // draw.
                if (allData.Count > 0)
                    copied = Clipboard.GetDataObject();
            }
            catch (SerializationException)
            {
                // Mono cannot read back an X owner that answers every format; its data is then lost.
            }
            foreach (var rrMessage in allData)
                if (rrMessage.msgType == MSGTYPE.ENTER)
                {
                    commentTextBox.Select(commentTextBox.TextLength, 0);
                    commentTextBox.ScrollToCaret();
                    addEnterUser(rrMessage.userName, rrMessage.createTime, rrMessage.user_level);
                    commentTextBox.Select(commentTextBox.TextLength, 0);
                    commentTextBox.ScrollToCaret();
                }
                else if (rrMessage.msgType == MSGTYPE.COMMENT)
                {
                    commentTextBox.Select(commentTextBox.TextLength, 0);
                    commentTextBox.ScrollToCaret();
                    addComment(rrMessage.userName, rrMessage.objectDescription, rrMessage.createTime,
                        rrMessage.user_level, rrMessage.nobile_level, rrMessage.user_flag);
                    commentTextBox.Select(commentTextBox.TextLength, 0);
                    commentTextBox.ScrollToCaret();
                }
                else
                {
                    giftTextBox.Select(giftTextBox.TextLength, 0);
                    giftTextBox.ScrollToCaret();
                    addGift(rrMessage.userName, rrMessage.objectDescription, rrMessage.count, rrMessage.createTime,
                        rrMessage.user_level);
                    giftTextBox.Select(giftTextBox.TextLength, 0);
                    giftTextBox.ScrollToCaret();
                }
            // Puts back the user's clipboard after the badge pastes; passing true keeps it
            // available after the application exits.
            if (copied != null)
                Clipboard.SetDataObject(copied, true);
        }

        private void updateUITimer_Tick(object sender, EventArgs e)
        {
            updateUI();
        }

        /// <summary>
        /// 固定 turns dragging off and 取消固定 turns it back on; both act on the DragMove built in the
        /// constructor.
        /// </summary>
        private void 固定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dragMove.Disable();
        }

        private void 取消ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dragMove.Enable();
        }

        private void 关闭助手ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Enables only the item that changes the current drag state, so the menu never offers the
        /// state already in force.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (dragMove.CanDragMove())
            {
                固定ToolStripMenuItem.Enabled = true;
                取消ToolStripMenuItem.Enabled = false;
            }
            else
            {
                固定ToolStripMenuItem.Enabled = false;
                取消ToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// Same reset as the WM_MSG_REFRESH message: save, clear and reload.
        /// </summary>
        private void 刷新StripMenuItem_Click(object sender, EventArgs e)
        {
            customerInit();
        }

        #region Designer

        /// <summary>
        /// The designer container owns the context menu and both timers, so disposing it releases
        /// them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        ///     主窗口添加组件
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(mainForm));
            label1 = new Label();
            contextMenuStrip1 = new ContextMenuStrip(components);
            固定ToolStripMenuItem = new ToolStripMenuItem();
            取消ToolStripMenuItem = new ToolStripMenuItem();
            刷新StripMenuItem = new ToolStripMenuItem();
            关闭助手ToolStripMenuItem = new ToolStripMenuItem();
            mainTimer = new Timer(components);
            updateUITimer = new Timer(components);
            giftTextBox = new AlphaRichTextBox();
            commentTextBox = new AlphaRichTextBox();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            //
            // label1
            //
            label1.BorderStyle = BorderStyle.FixedSingle;
            label1.Location = new Point(0, 460);
            label1.Name = "label1";
            label1.Size = new Size(330, 1);
            label1.TabIndex = 0;
            //
            // contextMenuStrip1
            //
            contextMenuStrip1.AutoSize = false;
            contextMenuStrip1.BackColor = Color.FromArgb(66, 66, 66);
            contextMenuStrip1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            contextMenuStrip1.Items.AddRange(
                new ToolStripItem[] {固定ToolStripMenuItem, 取消ToolStripMenuItem, 刷新StripMenuItem, 关闭助手ToolStripMenuItem});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.RenderMode = ToolStripRenderMode.System;
            contextMenuStrip1.ShowImageMargin = false;
            contextMenuStrip1.Size = new Size(78, 110);
            contextMenuStrip1.Opening += contextMenuStrip1_Opening;
            //
            // 固定ToolStripMenuItem
            //
            固定ToolStripMenuItem.ForeColor = Color.White;
            固定ToolStripMenuItem.Name = "固定ToolStripMenuItem";
            固定ToolStripMenuItem.Size = new Size(119, 26);
            固定ToolStripMenuItem.Text = "固定";
            固定ToolStripMenuItem.Click += 固定ToolStripMenuItem_Click;
            //
            // 取消ToolStripMenuItem
            //
            取消ToolStripMenuItem.ForeColor = Color.White;
            取消ToolStripMenuItem.Name = "取消ToolStripMenuItem";
            取消ToolStripMenuItem.Size = new Size(119, 26);
            取消ToolStripMenuItem.Text = "取消固定";
            取消ToolStripMenuItem.Click += 取消ToolStripMenuItem_Click;
            //
            // 刷新StripMenuItem
            //
            刷新StripMenuItem.ForeColor = Color.White;
            刷新StripMenuItem.Name = "刷新StripMenuItem";
            刷新StripMenuItem.Size = new Size(119, 26);
            刷新StripMenuItem.Text = "刷新";
            刷新StripMenuItem.Click += 刷新StripMenuItem_Click;
            //
            // 关闭助手ToolStripMenuItem
            //
            关闭助手ToolStripMenuItem.ForeColor = Color.White;
            关闭助手ToolStripMenuItem.Name = "关闭助手ToolStripMenuItem";
            关闭助手ToolStripMenuItem.Size = new Size(119, 26);
            关闭助手ToolStripMenuItem.Text = "关闭助手";
            关闭助手ToolStripMenuItem.Click += 关闭助手ToolStripMenuItem_Click;
            //
            // mainTimer
            //
            mainTimer.Interval = 2000;
            mainTimer.Tick += mainTimer_Tick;
            //
            // updateUITimer
            //
            updateUITimer.Interval = 2000;
            updateUITimer.Tick += updateUITimer_Tick;
            //
            // giftTextBox
            //
            giftTextBox.BackColor = Color.FromArgb(38, 44, 55);
            giftTextBox.BorderStyle = BorderStyle.None;
            giftTextBox.Location = new Point(20, 468);
            giftTextBox.Margin = new Padding(1);
            giftTextBox.Name = "giftTextBox";
            giftTextBox.ScrollBars = RichTextBoxScrollBars.None;
            giftTextBox.Size = new Size(300, 120);
            giftTextBox.TabIndex = 2;
            giftTextBox.Text = "";
            //
            // commentTextBox
            //
            commentTextBox.BackColor = Color.FromArgb(38, 44, 55);
            commentTextBox.BorderStyle = BorderStyle.None;
            commentTextBox.ContextMenuStrip = contextMenuStrip1;
            commentTextBox.Cursor = Cursors.Default;
            commentTextBox.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            commentTextBox.Location = new Point(20, 24);
            commentTextBox.Margin = new Padding(0);
            commentTextBox.Name = "commentTextBox";
            commentTextBox.ScrollBars = RichTextBoxScrollBars.None;
            commentTextBox.Size = new Size(300, 425);
            commentTextBox.TabIndex = 1;
            commentTextBox.TabStop = false;
            commentTextBox.Text = "";
            //
            // 主窗体
            //
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(38, 44, 55);
            ClientSize = new Size(330, 605);
            ContextMenuStrip = contextMenuStrip1;
            ControlBox = false;
            Controls.Add(giftTextBox);
            Controls.Add(commentTextBox);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon) resources.GetObject("$this.Icon");
            Name = "mainForm";
            StartPosition = FormStartPosition.Manual;
            Text = "人人弹幕";
            TransparencyKey = Color.Transparent;
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
