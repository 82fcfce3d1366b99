/*
 * Builds a fixed-size WPF login window in code and runs a two-step credential check through
 * LoginData. The constructor lays out a 9-row by 6-column Grid that holds the username box and the
 * password box, then wires the Click and Loaded handlers. The UserName and PassWord properties
 * reach those boxes by their position in the Grid's Children, so they depend on the order in which
 * the constructor adds controls. On Loaded, values read from LoginConfig are decrypted with
 * CryptKey into the boxes. On a successful login, the entered values are encrypted with the same
 * key, written back through LoginConfig, and the window closes.
 */
using CKB.DotNet.CSharpLib.CryptionHandler;
using CKB.DotNet.CSharpLib.ImageHandler;
using CKB.DotNet.ZwCAD.CSharpLib.MessageForm;
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.PowerSystem;
using System.Data;


namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.WPFLogin
{
    /// <summary>
    /// 20190120
    /// WPF登录窗体
    /// </summary>
    public class WPFLoginWindow : Window
    {
        /// <summary>
        /// 加密密钥（设置文件LoginConfig.xml中）
        /// </summary>
        internal static string CryptKey
        {
            // Read from LoginConfig on every access, so the decrypt in Loaded and the encrypt in
            // btLogin_Click each use whatever key the configuration returns at that moment.
            get { return LoginConfig.GetCryptKey(); }
        }

        public WPFLoginWindow()
            : base()
        {
            try
            {
                #region 获取具体元素
                string backGroundImagePath = LoginConfig.GetLoginBackGroundImagePath();
                string cadIcoPath = LoginConfig.GetLoginCadIcoPath();
                #endregion 获取具体元素

                #region 窗口初始化
                this.Title = "登录";
                // Width, Height and the matching Max and Min values pin the window at 800 by 495.
                // These equal the column total (295+50+100+10+100+245 = 800) and the row total
                // (180+25+25+20+25+20+25+25+150 = 495) defined below.
                this.Width = 800;
                this.Height = 495;
                this.MaxWidth = 800;
                this.MaxHeight = 495;
                this.MinWidth = 800;
                this.MinHeight = 495;

                this.ResizeMode = ResizeMode.NoResize;

                this.WindowStyle = WindowStyle.ThreeDBorderWindow;

                this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                #endregion 窗口初始化
                #region 窗体元素设计
                #region 设置背景图
                ImageBrush brBackGround = new ImageBrush();
                brBackGround.ImageSource = WPFImageHelper.DrawingImageToImageSource(backGroundImagePath);
                brBackGround.Stretch = Stretch.Fill;
                this.Background = brBackGround;
                #endregion 设置背景图

                #region 设置图标
                ImageSource imLogin = WPFImageHelper.DrawingImageToImageSource(cadIcoPath);
                this.Icon = imLogin;
                #endregion 设置图标


                #region 初始化窗体元素
                #region 设置GRID
                Grid logingrid = new Grid();
                logingrid.ShowGridLines = false;                 //隐藏网格线
                #region 行定义
                // Rows have fixed pixel heights, and the 180-pixel first row pushes the inputs
                // down. Row 2 (username) starts at y 205, row 4 (password) at 250 and row 6
                // (buttons) at 295, with the 20-pixel rows 3 and 5 as spacers.
                RowDefinition rd1 = new RowDefinition();
                rd1.Height = new GridLength(180);
                RowDefinition rd2 = new RowDefinition();
                rd2.Height = new GridLength(25);
                RowDefinition rd3 = new RowDefinition();
                rd3.Height = new GridLength(25);
                RowDefinition rd4 = new RowDefinition();
                rd4.Height = new GridLength(20);
                RowDefinition rd5 = new RowDefinition();
                rd5.Height = new GridLength(25);
                RowDefinition rd6 = new RowDefinition();
                rd6.Height = new GridLength(20);
                RowDefinition rd7 = new RowDefinition();
                rd7.Height = new GridLength(25);
                RowDefinition rd8 = new RowDefinition();
                rd8.Height = new GridLength(25);
                RowDefinition rd9 = new RowDefinition();
                rd9.Height = new GridLength(150);
                logingrid.RowDefinitions.Add(rd1);
                logingrid.RowDefinitions.Add(rd2);
                logingrid.RowDefinitions.Add(rd3);
                logingrid.RowDefinitions.Add(rd4);
                logingrid.RowDefinitions.Add(rd5);
                logingrid.RowDefinitions.Add(rd6);
                logingrid.RowDefinitions.Add(rd7);
                logingrid.RowDefinitions.Add(rd8);
                logingrid.RowDefinitions.Add(rd9);
                #endregion 行定义
                #region 列定义
                // Column 1 (x 295, width 50) holds the labels, and columns 2 to 4 (100+10+100 =
                // 210 pixels) hold the input boxes. The login button sits in column 2 and the
                // close button in column 4, separated by the 10-pixel gap of column 3.
                ColumnDefinition cd1 = new ColumnDefinition();
                cd1.Width = new GridLength(295);
                ColumnDefinition cd2 = new ColumnDefinition();
                cd2.Width = new GridLength(50);
                ColumnDefinition cd3 = new ColumnDefinition();
                cd3.Width = new GridLength(100);
                ColumnDefinition cd4 = new ColumnDefinition();
                cd4.Width = new GridLength(10);
                ColumnDefinition cd5 = new ColumnDefinition();
                cd5.Width = new GridLength(100);
                ColumnDefinition cd6 = new ColumnDefinition();
                cd6.Width = new GridLength(245);
                logingrid.ColumnDefinitions.Add(cd1);
                logingrid.ColumnDefinitions.Add(cd2);
                logingrid.ColumnDefinitions.Add(cd3);
                logingrid.ColumnDefinitions.Add(cd4);
                logingrid.ColumnDefinitions.Add(cd5);
                logingrid.ColumnDefinitions.Add(cd6);
                #endregion  列定义
                #endregion 设置GRID             

                #region 空间初始化
                Button btLogin = new Button();
                btLogin.Content = "登录";
                // Alpha 0 makes the button face fully transparent, so the background image shows
                // through.
                btLogin.Background = new SolidColorBrush(Color.FromArgb(0, 255, 255, 255));
                Button btClose = new Button();
                btClose.Content = "关闭";
                btClose.Background = new SolidColorBrush(Color.FromArgb(0, 255, 255, 255));


                Label lblUserText = new Label();
                lblUserText.Content = "用户名：";
                Label lblPassWordText = new Label();
                lblPassWordText.Content = "密   码：";

                TextBox tbUserID = new TextBox();
                tbUserID.HorizontalContentAlignment = HorizontalAlignment.Left;
                tbUserID.VerticalContentAlignment = VerticalAlignment.Center;
                PasswordBox pbPassWord = new PasswordBox();
                pbPassWord.HorizontalContentAlignment = HorizontalAlignment.Left;
                pbPassWord.VerticalContentAlignment = VerticalAlignment.Center;

                // The order of these Add calls fixes each control's index in Children: login 0,
                // close 1, the two labels 2 and 3, the username box 4 and the password box 5.
                // UserName and PassWord read indexes 4 and 5, so reordering or inserting controls
                // here breaks them.
                logingrid.Children.Add(btLogin);
                logingrid.Children.Add(btClose);
                logingrid.Children.Add(lblUserText);
                logingrid.Children.Add(lblPassWordText);
                logingrid.Children.Add(tbUserID);
                logingrid.Children.Add(pbPassWord);
                #endregion 空间初始化

                #region 空间设置
                // Grid indexes are zero-based, so row 6 is the seventh row definition (rd7) and
                // column 2 is cd3.
                Grid.SetRow(btLogin, 6);
                Grid.SetColumn(btLogin, 2);
                Grid.SetRow(btClose, 6);
                Grid.SetColumn(btClose, 4);

                Grid.SetRow(lblUserText, 2);
                Grid.SetColumn(lblUserText, 1);
                Grid.SetRow(lblPassWordText, 4);
                Grid.SetColumn(lblPassWordText, 1);
                Grid.SetRow(tbUserID, 2);
                Grid.SetColumn(tbUserID, 2);
                Grid.SetColumnSpan(tbUserID, 3);
                Grid.SetRow(pbPassWord, 4);
                Grid.SetColumn(pbPassWord, 2);
                Grid.SetColumnSpan(pbPassWord, 3);
                #endregion 空间设置  

                this.Content = logingrid;              
                #endregion 初始化窗体元素
                #endregion 窗体元素设计

                #region 添加事件
                btLogin.Click += new RoutedEventHandler(btLogin_Click);
                btClose.Click += new RoutedEventHandler(btClose_Click);
                // Loaded fires after Content has been set to the grid, so the handler can reach
                // the boxes through UserName and PassWord.
                this.Loaded += new RoutedEventHandler(WPFLoginWindow_Loaded);

                #endregion 添加事件
            }
            catch (Exception ex)
            {
                // Any setup exception is reported in a warning dialog and not rethrown, so the
                // caller still receives a window object.
                WarningForm.Show("初始话窗体出错！\n" + ex.ToString());
                return;
            }
        }

        #region 公有属性
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get
            {
                Grid grid = this.Content as Grid;
                TextBox tb = grid.Children[4] as TextBox;
                return tb.Text;
            }
            set
            {
                Grid grid = this.Content as Grid;
                TextBox tb = grid.Children[4] as TextBox;
                tb.Text = value;
            }
        }
        /// <summary>
        /// 密码
        /// </summary>
        public string PassWord
        {
            get
            {
                Grid grid = this.Content as Grid;
                // Index 5 is the PasswordBox, and its Password property returns plain text, which
                // is used both for the login query and for re-encryption.
                PasswordBox pb = grid.Children[5] as PasswordBox;
                return pb.Password;
            }
            set
            {
                Grid grid = this.Content as Grid;
                PasswordBox pb = grid.Children[5] as PasswordBox;
                pb.Password = value;
            }
        }       
        #endregion 公有属性

        #region 私有窗体事件
        /// <summary>
        /// 窗体载入
        /// </summary>
        private void WPFLoginWindow_Loaded(Object sender, RoutedEventArgs e)
        {
            string userid = string.Empty;
            string password = string.Empty;
            // Both strings start empty and are filled by reference from LoginConfig. Whatever
            // comes back is passed to Decrypt with CryptKey, the counterpart of the Encrypt calls
            // made after a successful login.
            LoginConfig.ReadLoginXml(ref userid, ref password);
            this.UserName = DESCryption.Decrypt(userid, CryptKey);
            this.PassWord = DESCryption.Decrypt(password, CryptKey);          
        }
        /// <summary>
        /// 登录按钮点击事件
        /// </summary>
        private void btLogin_Click(Object sender, RoutedEventArgs e)
        {
            try
            {
                // Checks run in a fixed order: empty username, then whether the username exists,
                // then empty password, then the username and password together. The first failure
                // shows its message and returns, leaving the window open.
                if (string.IsNullOrEmpty(UserName))
                {
                    InformationForm.Show("用户名不能为空！");
                    return;
                }
                DataTable dtHasUserName = LoginData.GetDataTableByUserName(UserName);
                // A null table is treated as a failed server connection, which is distinct from an
                // empty table meaning no matching user.
                if(dtHasUserName==null)
                {
                    InformationForm.Show("连接服务器错误！");
                    return;
                }
                if (dtHasUserName.Rows.Count==0)
                {
                    InformationForm.Show("用户名错误！");
                    return;
                }
                if (string.IsNullOrEmpty(PassWord))
                {
                    InformationForm.Show("密码不能为空！");
                    return;
                }
                // This runs only after the username lookup found at least one row, so zero rows
                // here is reported as a wrong password.
                DataTable dt = LoginData.GetDataTableByUserNameAndPassWord(UserName, PassWord);
                if (dt == null)
                {
                    InformationForm.Show("连接服务器错误！");
                    return;
                }
                if (dt.Rows.Count == 0)
                {
                    InformationForm.Show("密码错误！");
                    return;
                }              
                // Credentials are saved only after both queries succeed, so the next Loaded
                // pre-fills the last accepted login.
                string userid = DESCryption.Encrypt(UserName, CryptKey);
                string password = DESCryption.Encrypt(PassWord, CryptKey);
                LoginConfig.WriteLoginXml(userid, password);
                this.Close();
            }
            catch (Exception ex)
            {
                // Exceptions from the queries, the encryption or the write are shown in a warning,
                // and the window stays open.
                WarningForm.Show("登录出错！\n" + ex.ToString());
                return;
            }
        }
        /// <summary>
        /// 关闭按钮点击事件
        /// </summary>
        private void btClose_Click(Object sender, RoutedEventArgs e)
        {
            // Closes the window without touching the stored credentials.
            this.Close();
        }

        #endregion 私有窗体事件
    }
}
