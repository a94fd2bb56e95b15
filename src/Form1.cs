/*
 * Shows what a replay file holds: game version, game mode, both characters and their colours, both
 * 20-card decks, stage, BGM and an estimated match length. A file comes in by drag and drop or by
 * the open button and passes through repana_before to repana. repana reads fixed byte offsets into
 * the shared DECK1P, DECK2P, CHARAID1, CHARAID2 and SWRFLAG fields and sets the labels, then calls
 * refreshdeck, which turns those fields into the two deck text boxes through cardid2name.
 * Form1_Load fills the id-to-name tables that repana and refreshdeck index, so it must run before
 * any replay is read. Window size, deck style, topmost state and the last replay folder are read
 * from a key=value settings file at load and written back on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;

namespace sokurep2
{
	/// <summary>
	/// Form1 の概略の説明です。
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// VERSION is added to the window title in Form1_Load. INIFILENAME is joined to
		/// Application.StartupPath both when Form1_Load reads the settings and when
		/// Form1_FormClosing writes them.
		/// </summary>
		public static string VERSION = "1.01";
		public static string INIFILENAME = "sokurep.ini";

		/// <summary>
		/// Id-to-name tables that stay empty until Form1_Load fills them by indexer assignment.
		/// repana looks up version, stage and BGM names through ContainsKey with fallback text. It
		/// indexes mode and character names directly, so an id missing from MODEID2NAME or
		/// CHARAID2NAME throws KeyNotFoundException out of repana.
		/// </summary>
		public readonly Dictionary<short, string> VERID2NAME = new Dictionary<short, string>();
		public readonly Dictionary<sbyte, string> MODEID2NAME = new Dictionary<sbyte, string>();
		public readonly Dictionary<sbyte, string> CHARAID2NAME = new Dictionary<sbyte, string>();
		public readonly Dictionary<byte, string> STAGEID2NAME = new Dictionary<byte, string>();
		public readonly Dictionary<byte, string> BGMID2NAME = new Dictionary<byte, string>();
		/// <summary>
		/// Names for card ids below 100 that refreshdeck puts in place of the CARDID2NAME_S name
		/// when SWRFLAG is set. Only keys 0 to 5 are filled.
		/// </summary>
		public readonly Dictionary<short, string> CARDID2NAME_S_SWR = new Dictionary<short, string>();
		/// <summary>
		/// Names for card ids below 100 whatever the character. cardid2name always looks here first
		/// for such ids, and keys 0 to 20 are filled.
		/// </summary>
		public readonly Dictionary<short, string> CARDID2NAME_S = new Dictionary<short, string>();
		/// <summary>
		/// Per-character card tables, chosen in cardid2name by character id 0 to 19 (CARDID2NAME19
		/// is declared further down). Keys start at 100 and at 200. Looking up an id that has no
		/// entry throws KeyNotFoundException from the indexer.
		/// </summary>
		public readonly Dictionary<short, string> CARDID2NAME0 = new Dictionary<short, string>();
		public readonly Dictionary<short, string> CARDID2NAME1 = new Dictionary<short, string>();
		public readonly Dictionary<short, string> CARDID2NAME2 = new Dictionary<short, string>();
		public readonly Dictionary<short, string> CARDID2NAME3 = new Dictionary<short, string>();
		public readonly Dictionary<short, string> CARDID2NAME4 = new Dictionary<short, string>();
		public readonly Dictionary<short, string> CARDID2NAME5 = new Dictionary<short, string>();
		public readonly Dictionary<short, string> CARDID2NAME6 = new Dictionary<short, string>();
		public readonly Dictionary<short, string> CARDID2NAME7 = new Dictionary<short, string>();
		public readonly Dictionary<short, string> CARDID2NAME8 = new Dictionary<short, string>();
		public readonly Dictionary<short, string> CARDID2NAME9 = new Dictionary<short, string>();
		public readonly Dictionary<short, string> CARDID2NAME10 = new Dictionary<short, string>();
		public readonly Dictionary<short, string> CARDID2NAME11 = new Dictionary<short, string>();
		public readonly Dictionary<short, string> CARDID2NAME12 = new Dictionary<short, string>();
		public readonly Dictionary<short, string> CARDID2NAME13 = new Dictionary<short, string>();
		public readonly Dictionary<short, string> CARDID2NAME14 = new Dictionary<short, string>();
		public readonly Dictionary<short, string> CARDID2NAME15 = new Dictionary<short, string>();
		public readonly Dictionary<short, string> CARDID2NAME16 = new Dictionary<short, string>();
		public readonly Dictionary<short, string> CARDID2NAME17 = new Dictionary<short, string>();
		public readonly Dictionary<short, string> CARDID2NAME18 = new Dictionary<short, string>();

		/// <summary>
		/// Folder of the replay most recently passed to repana_before, or else the RepDir_Last
		/// value read at load. Form1_FormClosing writes it only when it is non-empty.
		/// </summary>
		public string REPDIR = "";

		/// <summary>
		/// Card id to number of copies for each side. SortedDictionary keeps keys ascending, so
		/// refreshdeck lists cards in id order: ids read as 200, 100, 100 display as 100 with 2
		/// copies, then 200 with 1. repana clears and refills both for each accepted file.
		/// </summary>
		public readonly SortedDictionary<short, int> DECK1P = new  SortedDictionary<short, int>();
		public readonly SortedDictionary<short, int> DECK2P = new  SortedDictionary<short, int>();
		/// <summary>
		/// Set by repana from the version word: true for any value below 200. refreshdeck uses it
		/// to take CARDID2NAME_S_SWR names for ids below 100.
		/// </summary>
		public bool SWRFLAG = false;
		/// <summary>
		/// Character ids from the replay header that refreshdeck passes to cardid2name. CHARAID2 is
		/// set only for non-story replays, so after a story replay it keeps the earlier file's
		/// value while DECK2P is empty and never reaches it.
		/// </summary>
		public sbyte CHARAID1;
		public sbyte CHARAID2;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label_time;
		private System.Windows.Forms.Label label_mode;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label_chara1;
		private System.Windows.Forms.Label label_chara2;
		private System.Windows.Forms.Label label_ver;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label_bgm;
		private System.Windows.Forms.Label label_stage;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RadioButton radio_deck_20line;
		private System.Windows.Forms.RadioButton radio_deck_normal;
		private System.Windows.Forms.CheckBox checkBox_topmost;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox checkBox_edit;
		private System.Windows.Forms.Button button_save;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox textBox_path;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		/// <summary>
		/// Card table for character id 19, chosen by cardid2name in the same way as CARDID2NAME0 to
		/// CARDID2NAME18.
		/// </summary>
		public readonly Dictionary<short, string> CARDID2NAME19 = new Dictionary<short, string>();
		private System.Windows.Forms.TextBox textBox1;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Only builds the controls. Every lookup table stays empty until the Load event runs
		/// Form1_Load.
		/// </summary>
		public Form1()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}


		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose disposes the designer container, which owns toolTip1. The
			// base form then releases its own controls in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Form1 ) );
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label_chara1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label_chara2 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label_bgm = new System.Windows.Forms.Label();
			this.label_stage = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label_ver = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label_mode = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label_time = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.radio_deck_20line = new System.Windows.Forms.RadioButton();
			this.radio_deck_normal = new System.Windows.Forms.RadioButton();
			this.label6 = new System.Windows.Forms.Label();
			this.checkBox_topmost = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.button_save = new System.Windows.Forms.Button();
			this.checkBox_edit = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip( this.components );
			this.button1 = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.textBox_path = new System.Windows.Forms.TextBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
			| System.Windows.Forms.AnchorStyles.Left )
			| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.textBox1.Font = new System.Drawing.Font( "MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
			this.textBox1.Location = new System.Drawing.Point( 0, 39 );
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size( 194, 231 );
			this.textBox1.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
			| System.Windows.Forms.AnchorStyles.Left ) ) );
			this.groupBox1.Controls.Add( this.label_chara1 );
			this.groupBox1.Controls.Add( this.textBox1 );
			this.groupBox1.Font = new System.Drawing.Font( "MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
			this.groupBox1.Location = new System.Drawing.Point( 2, 32 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size( 200, 276 );
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "1P";
			// 
			// label_chara1
			// 
			this.label_chara1.AutoSize = true;
			this.label_chara1.Location = new System.Drawing.Point( 6, 17 );
			this.label_chara1.Name = "label_chara1";
			this.label_chara1.Size = new System.Drawing.Size( 21, 19 );
			this.label_chara1.TabIndex = 1;
			this.label_chara1.Text = "  ";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) ) );
			this.groupBox2.Controls.Add( this.label_chara2 );
			this.groupBox2.Controls.Add( this.textBox2 );
			this.groupBox2.Font = new System.Drawing.Font( "MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
			this.groupBox2.Location = new System.Drawing.Point( 215, 32 );
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size( 207, 276 );
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "2P";
			// 
			// label_chara2
			// 
			this.label_chara2.AutoSize = true;
			this.label_chara2.Location = new System.Drawing.Point( 6, 17 );
			this.label_chara2.Name = "label_chara2";
			this.label_chara2.Size = new System.Drawing.Size( 27, 19 );
			this.label_chara2.TabIndex = 1;
			this.label_chara2.Text = "   ";
			// 
			// textBox2
			// 
			this.textBox2.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
			| System.Windows.Forms.AnchorStyles.Left )
			| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.textBox2.Font = new System.Drawing.Font( "MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
			this.textBox2.Location = new System.Drawing.Point( 0, 39 );
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox2.Size = new System.Drawing.Size( 201, 231 );
			this.textBox2.TabIndex = 0;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
			| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.groupBox3.Controls.Add( this.label_bgm );
			this.groupBox3.Controls.Add( this.label_stage );
			this.groupBox3.Controls.Add( this.label5 );
			this.groupBox3.Controls.Add( this.label_ver );
			this.groupBox3.Controls.Add( this.label4 );
			this.groupBox3.Controls.Add( this.label_mode );
			this.groupBox3.Controls.Add( this.label3 );
			this.groupBox3.Controls.Add( this.label_time );
			this.groupBox3.Controls.Add( this.label2 );
			this.groupBox3.Controls.Add( this.label1 );
			this.groupBox3.Location = new System.Drawing.Point( 2, 314 );
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size( 420, 110 );
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "リプレイ情報";
			// 
			// label_bgm
			// 
			this.label_bgm.AutoSize = true;
			this.label_bgm.Location = new System.Drawing.Point( 93, 66 );
			this.label_bgm.Name = "label_bgm";
			this.label_bgm.Size = new System.Drawing.Size( 17, 12 );
			this.label_bgm.TabIndex = 9;
			this.label_bgm.Text = "   ";
			// 
			// label_stage
			// 
			this.label_stage.AutoSize = true;
			this.label_stage.Location = new System.Drawing.Point( 93, 42 );
			this.label_stage.Name = "label_stage";
			this.label_stage.Size = new System.Drawing.Size( 17, 12 );
			this.label_stage.TabIndex = 8;
			this.label_stage.Text = "   ";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point( 10, 66 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 30, 12 );
			this.label5.TabIndex = 7;
			this.label5.Text = "BGM";
			// 
			// label_ver
			// 
			this.label_ver.AutoSize = true;
			this.label_ver.Location = new System.Drawing.Point( 232, 91 );
			this.label_ver.Name = "label_ver";
			this.label_ver.Size = new System.Drawing.Size( 29, 12 );
			this.label_ver.TabIndex = 6;
			this.label_ver.Text = "　　　";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point( 172, 91 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 56, 12 );
			this.label4.TabIndex = 5;
			this.label4.Text = "バージョン：";
			// 
			// label_mode
			// 
			this.label_mode.AutoSize = true;
			this.label_mode.Location = new System.Drawing.Point( 93, 15 );
			this.label_mode.Name = "label_mode";
			this.label_mode.Size = new System.Drawing.Size( 29, 12 );
			this.label_mode.TabIndex = 4;
			this.label_mode.Text = "　　　";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point( 10, 15 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 63, 12 );
			this.label3.TabIndex = 3;
			this.label3.Text = "ゲームモード";
			// 
			// label_time
			// 
			this.label_time.AutoSize = true;
			this.label_time.Location = new System.Drawing.Point( 93, 91 );
			this.label_time.Name = "label_time";
			this.label_time.Size = new System.Drawing.Size( 17, 12 );
			this.label_time.TabIndex = 2;
			this.label_time.Text = "   ";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 10, 42 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 43, 12 );
			this.label2.TabIndex = 1;
			this.label2.Text = "ステージ";
			this.label2.Click += new System.EventHandler( this.label2_Click );
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 10, 91 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 77, 12 );
			this.label1.TabIndex = 0;
			this.label1.Text = "推定試合時間";
			// 
			// radio_deck_20line
			// 
			this.radio_deck_20line.AutoSize = true;
			this.radio_deck_20line.Location = new System.Drawing.Point( 184, 13 );
			this.radio_deck_20line.Name = "radio_deck_20line";
			this.radio_deck_20line.Size = new System.Drawing.Size( 75, 16 );
			this.radio_deck_20line.TabIndex = 2;
			this.radio_deck_20line.Text = "カード列挙";
			this.radio_deck_20line.UseVisualStyleBackColor = true;
			this.radio_deck_20line.CheckedChanged += new System.EventHandler( this.radio_deck_20line_CheckedChanged );
			// 
			// radio_deck_normal
			// 
			this.radio_deck_normal.AutoSize = true;
			this.radio_deck_normal.Checked = true;
			this.radio_deck_normal.Location = new System.Drawing.Point( 79, 13 );
			this.radio_deck_normal.Name = "radio_deck_normal";
			this.radio_deck_normal.Size = new System.Drawing.Size( 99, 16 );
			this.radio_deck_normal.TabIndex = 1;
			this.radio_deck_normal.TabStop = true;
			this.radio_deck_normal.Text = "カード名×枚数";
			this.radio_deck_normal.UseVisualStyleBackColor = true;
			this.radio_deck_normal.CheckedChanged += new System.EventHandler( this.radio_deck_normal_CheckedChanged );
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point( 11, 15 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 62, 12 );
			this.label6.TabIndex = 0;
			this.label6.Text = "デッキ表示：";
			// 
			// checkBox_topmost
			// 
			this.checkBox_topmost.AutoSize = true;
			this.checkBox_topmost.Location = new System.Drawing.Point( 281, 13 );
			this.checkBox_topmost.Name = "checkBox_topmost";
			this.checkBox_topmost.Size = new System.Drawing.Size( 105, 16 );
			this.checkBox_topmost.TabIndex = 4;
			this.checkBox_topmost.Text = "常に最前面表示";
			this.checkBox_topmost.UseVisualStyleBackColor = true;
			this.checkBox_topmost.CheckedChanged += new System.EventHandler( this.checkBox_topmost_CheckedChanged );
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
			| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.groupBox4.Controls.Add( this.button_save );
			this.groupBox4.Controls.Add( this.checkBox_edit );
			this.groupBox4.Controls.Add( this.checkBox_topmost );
			this.groupBox4.Controls.Add( this.label6 );
			this.groupBox4.Controls.Add( this.radio_deck_normal );
			this.groupBox4.Controls.Add( this.radio_deck_20line );
			this.groupBox4.Location = new System.Drawing.Point( 2, 430 );
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size( 420, 34 );
			this.groupBox4.TabIndex = 5;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "設定";
			// 
			// button_save
			// 
			this.button_save.Location = new System.Drawing.Point( 13, 31 );
			this.button_save.Name = "button_save";
			this.button_save.Size = new System.Drawing.Size( 165, 23 );
			this.button_save.TabIndex = 6;
			this.button_save.Text = "リプレイへの編集を保存(Ctrl+S)";
			this.button_save.UseVisualStyleBackColor = true;
			this.button_save.Visible = false;
			// 
			// checkBox_edit
			// 
			this.checkBox_edit.AutoSize = true;
			this.checkBox_edit.Location = new System.Drawing.Point( 281, 35 );
			this.checkBox_edit.Name = "checkBox_edit";
			this.checkBox_edit.Size = new System.Drawing.Size( 65, 16 );
			this.checkBox_edit.TabIndex = 5;
			this.checkBox_edit.Text = "エディット";
			this.checkBox_edit.UseVisualStyleBackColor = true;
			this.checkBox_edit.Visible = false;
			this.checkBox_edit.CheckStateChanged += new System.EventHandler( this.checkBox_edit_CheckStateChanged );
			this.checkBox_edit.CheckedChanged += new System.EventHandler( this.checkBox_edit_CheckedChanged );
			// 
			// button1
			// 
			this.button1.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.button1.Location = new System.Drawing.Point( 362, 7 );
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size( 60, 23 );
			this.button1.TabIndex = 7;
			this.button1.Text = "開く";
			this.toolTip1.SetToolTip( this.button1, "リプレイを開きます。ドラッグ＆ドロップでも可。" );
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler( this.button1_Click );
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point( 8, 12 );
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size( 27, 12 );
			this.label7.TabIndex = 8;
			this.label7.Text = "リプ：";
			// 
			// textBox_path
			// 
			this.textBox_path.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
			| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.textBox_path.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_path.Location = new System.Drawing.Point( 41, 9 );
			this.textBox_path.Name = "textBox_path";
			this.textBox_path.ReadOnly = true;
			this.textBox_path.Size = new System.Drawing.Size( 315, 19 );
			this.textBox_path.TabIndex = 9;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "緋想天/非想天則リプレイ(*.rep)|*.rep|すべてのファイル(*.*)|*.*";
			this.openFileDialog1.Title = "リプレイファイルを開く";
			// 
			// Form1
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 427, 476 );
			this.Controls.Add( this.textBox_path );
			this.Controls.Add( this.label7 );
			this.Controls.Add( this.button1 );
			this.Controls.Add( this.groupBox4 );
			this.Controls.Add( this.groupBox3 );
			this.Controls.Add( this.groupBox2 );
			this.Controls.Add( this.groupBox1 );
			this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Sokurep";
			this.Load += new System.EventHandler( this.Form1_Load );
			this.DragDrop += new System.Windows.Forms.DragEventHandler( this.Form1_DragDrop );
			this.DragEnter += new System.Windows.Forms.DragEventHandler( this.Form1_DragEnter );
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.Form1_FormClosing );
			this.Resize += new System.EventHandler( this.Form1_Resize );
			this.groupBox1.ResumeLayout( false );
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout( false );
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout( false );
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout( false );
			this.groupBox4.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Gives one card's display name. Any id below 100 goes to CARDID2NAME_S whatever the
		/// character; otherwise the character id picks one of twenty per-character tables. A card
		/// id missing from the chosen table throws KeyNotFoundException. Example: charaid 1 with
		/// cardid 202 returns CARDID2NAME1[202], and charaid 25 with cardid 150 falls through the
		/// switch.
		/// </summary>
		private string cardid2name( sbyte charaid, short cardid )
		{
			if( cardid < 100 ) return CARDID2NAME_S[cardid];//符系
			switch( charaid ) {
				case 0: return CARDID2NAME0[cardid];//霊夢
				case 1: return CARDID2NAME1[cardid];
				case 2: return CARDID2NAME2[cardid];
				case 3: return CARDID2NAME3[cardid];
				case 4: return CARDID2NAME4[cardid];
				case 5: return CARDID2NAME5[cardid];
				case 6: return CARDID2NAME6[cardid];
				case 7: return CARDID2NAME7[cardid];
				case 8: return CARDID2NAME8[cardid];
				case 9: return CARDID2NAME9[cardid];
				case 10: return CARDID2NAME10[cardid];
				case 11: return CARDID2NAME11[cardid];
				case 12: return CARDID2NAME12[cardid];
				case 13: return CARDID2NAME13[cardid];
				case 14: return CARDID2NAME14[cardid];
				case 15: return CARDID2NAME15[cardid];
				case 16: return CARDID2NAME16[cardid];
				case 17: return CARDID2NAME17[cardid];
				case 18: return CARDID2NAME18[cardid];
				case 19: return CARDID2NAME19[cardid];
			}
			// Reached only when charaid is outside 0 to 19 and the card id is at least 100.
			return "dummy";
		}

		/// <summary>
		/// Rebuilds both deck boxes from DECK1P, DECK2P, CHARAID1 and CHARAID2. It is called by
		/// repana after the decks are read and by both radio handlers, so changing the display
		/// style redraws without rereading the file. Both boxes are emptied first, so the text
		/// depends only on the current fields and earlier messages in them are lost.
		/// </summary>
		private void refreshdeck()
		{
			textBox1.Text = "";
			textBox2.Text = "";
			
			int i;

			// The first-entry flag puts "\r\n" before every entry except the first, so the text
			// has no leading or trailing blank line.
			bool deck1p_firstflag = true;
			foreach( KeyValuePair<short, int> p_deck1p in DECK1P ) {
				// The name is looked up through cardid2name before the SWR check. An id below 100
				// is therefore resolved in CARDID2NAME_S first, and that lookup must succeed
				// before the CARDID2NAME_S_SWR replacement is reached.
				string cardname = cardid2name( CHARAID1, p_deck1p.Key );
				
				if( SWRFLAG && p_deck1p.Key < 100 ) {
					cardname = CARDID2NAME_S_SWR[p_deck1p.Key];
				}
				
				// Normal style writes one line per distinct card: name, then "×", then the count.
				// A deck of {100: 3, 201: 1} gives two lines ending in ×3 and ×1.
				if( radio_deck_normal.Checked ) {//1行=カード×枚数
					if( deck1p_firstflag ) {
						deck1p_firstflag = false;
					} else {
						textBox1.Text += "\r\n";
					}

					textBox1.Text += cardname+"×"+p_deck1p.Value;
				} else {//1行=カード1枚
					// List style writes the name once per copy, so a 20-card deck gives 20 lines.
					// The guard stops a count of zero or less from writing anything; the do-while
					// alone would write it once.
					if( 0 < p_deck1p.Value ) {
						i = 0;
						do {
							if( deck1p_firstflag ) {
								deck1p_firstflag = false;
							} else {
								textBox1.Text += "\r\n";
							}
							textBox1.Text += cardname;
							i += 1;
						} while( i < p_deck1p.Value );
					}
				}
			}

			// The 2P pass repeats the 1P logic with its own first-entry flag and CHARAID2. The
			// shared counter i is reset before each use, so reusing it is harmless.
			bool deck2p_firstflag = true;
			foreach( KeyValuePair<short, int> p_deck2p in DECK2P ) {
				string cardname = cardid2name( CHARAID2, p_deck2p.Key );
				
				if( SWRFLAG && p_deck2p.Key < 100 ) {
					cardname = CARDID2NAME_S_SWR[p_deck2p.Key];
				}

				if( radio_deck_normal.Checked ) {
					if( deck2p_firstflag ) {
						deck2p_firstflag = false;
					} else {
						textBox2.Text += "\r\n";
					}
					textBox2.Text += cardname+"×"+p_deck2p.Value;
				} else {
					if( 0 < p_deck2p.Value ) {
						i = 0;
						do {
							if( deck2p_firstflag) {
								deck2p_firstflag = false;
							} else {
								textBox2.Text += "\r\n";
							}
							textBox2.Text += cardname;
							i += 1;
						} while( i < p_deck2p.Value );
					}
				}
			}
		}
		
		/// <summary>
		/// Parses one replay at fixed offsets. Version is an Int16 at 0, mode at 8, 1P character
		/// and colour at 14 and 15, twenty Int16 card ids at 20 to 59, 2P character and colour at
		/// 63 and 64, twenty ids at 69 to 108, stage at 113 and BGM at 114. BinaryReader reads
		/// Int16 little-endian. Story replays stop after the 1P deck.
		/// </summary>
		private void repana( string filepath )
		{
			FileInfo fi = new FileInfo( filepath );
			
			// The stream is opened before the try, so the finally closes only a stream that did
			// open. Closing fs also ends reads through br, which wraps it.
			FileStream fs = new FileStream( filepath, FileMode.Open, FileAccess.Read );
			BinaryReader br = new BinaryReader( fs );
			try {
			
				string ext = Path.GetExtension( filepath );
			
				// A file under 124 bytes, or one whose extension is not exactly ".rep" (the
				// compare is case-sensitive, so ".REP" is refused), only gets a message added to
				// textBox1. These checks come before the decks are cleared, so the earlier
				// replay's fields and labels are left as they were.
				if( fi.Length < 124 ) {
					textBox1.Text += "※ファイルサイズが小さいので読み込めません";
					return;
				} else if( ext != ".rep" ) {
					textBox1.Text += "※ファイルの拡張子が.repではないので読み込みませんでした";
					return;
				}
			
				// Cleared only once the file has passed the checks. Without this, counts from the
				// last file would add to this one's.
				DECK1P.Clear();
				DECK2P.Clear();
			
				//バージョン
				fs.Seek( 0, SeekOrigin.Begin );			
				// Example: a version word of 104 is below 200, so SWRFLAG becomes true and the
				// label shows VERID2NAME[104]. An unlisted 150 shows the first fallback text with
				// 150 appended, and an unlisted 250 shows the second.
				short verid = br.ReadInt16();
				// Reset before the test so a flag set by an earlier file does not carry over.
				SWRFLAG = false;
				if( verid < 200 ) {
					SWRFLAG = true;
				}
				string vertext;
				if( VERID2NAME.ContainsKey( verid ) ) {
					vertext = VERID2NAME[verid];
				} else {
					vertext = (verid < 200) ? "不明。緋？(" + verid + ")" : "不明。非？(" + verid + ")";
				}
				label_ver.Text = vertext;

				//ゲームモード
				fs.Seek( 8, SeekOrigin.Begin );
				// Mode 0 later ends parsing after the 1P deck, and mode 2 changes the time
				// estimate. Every other listed mode is handled the same way.
				sbyte modeid = br.ReadSByte();
				label_mode.Text = MODEID2NAME[modeid];
			
				//キャラ
				fs.Seek( 14, SeekOrigin.Begin );
				// Stored in CHARAID1 before refreshdeck runs, because refreshdeck picks the card
				// table from that field.
				sbyte charaid1 = br.ReadSByte();
				CHARAID1 = charaid1;
				label_chara1.Text = CHARAID2NAME[charaid1];
				// The colour byte comes right after the character byte, so no seek is needed. A
				// non-zero value v shows as v+1: a 2 adds (色3), and a 0 adds nothing.
				sbyte charaidcol1 = br.ReadSByte();
				if( charaidcol1 != 0 ) {
					label_chara1.Text += "("+"色"+(charaidcol1+1)+")";
				}
			
				//デッキ解析
				fs.Seek( 20, SeekOrigin.Begin );
				// Reads exactly 20 Int16 ids, 40 bytes from offset 20 to 59. Repeats are counted,
				// so 100,100,100,205 followed by other ids gives 100 a count of 3 and 205 a count
				// of 1.
				uint count = 20;
				do {
					short cardid = br.ReadInt16();
					if( DECK1P.ContainsKey( cardid ) ) {
						DECK1P[cardid] = DECK1P[cardid]+1;
					} else {
						DECK1P.Add( cardid, 1 );
					}
					count -= 1;
				} while( 0 < count );

				//キャラ情報のままストーリーモードならここで終了
				if( modeid == 0 ) {//ストーリーモード
					// refreshdeck runs with DECK2P already cleared, so textBox2 is empty before
					// the notice is added. The 2P, stage, BGM and time labels are blanked so they
					// don't keep the earlier replay's values.
					refreshdeck();
					//前のリプレイの2P側、ステージ、BGM、時間の表示を消す
					label_chara2.Text = "   ";
					label_stage.Text = "   ";
					label_bgm.Text = "   ";
					label_time.Text = "   ";
					textBox2.Text += "※ストーリーモードのリプレイでは相手デッキ、時間、ステージなどの取得には対応していません。";
					return;
				}

				//2P側
				fs.Seek( 63, SeekOrigin.Begin );
				// The 2P block has the same layout as 1P, 49 bytes further on: character at 63
				// instead of 14, deck at 69 instead of 20.
				sbyte charaid2 = br.ReadSByte();
				CHARAID2 = charaid2;
				label_chara2.Text = CHARAID2NAME[charaid2];
				sbyte charaidcol2 = br.ReadSByte();
				if( charaidcol2 != 0 ) {
					label_chara2.Text += "("+"色"+(charaidcol2+1)+")";
				}

				//デッキ解析
				fs.Seek( 69, SeekOrigin.Begin );
				// Same 20-id read as for 1P; count is reused, so it must be reset here.
				count = 20;
				do {
					short cardid = br.ReadInt16();
					if( DECK2P.ContainsKey( cardid ) ) {
						DECK2P[cardid] = DECK2P[cardid]+1;
					} else {
						DECK2P.Add( cardid, 1 );
					}
					count -= 1;
				} while( 0 < count );
			
				// Redraws both decks before stage and BGM are read; neither affects the deck text.
				refreshdeck();

				//ステージ
				fs.Seek( 113, SeekOrigin.Begin );
				// Stage and BGM are single unsigned bytes. An id not in the table shows as the
				// fallback text with the number, so unknown ids don't stop parsing.
				byte stageid = br.ReadByte();
				string stageid_text;
				if( STAGEID2NAME.ContainsKey( stageid ) ) {
					stageid_text = STAGEID2NAME[stageid];
				} else {
					stageid_text = "不明(id:"+stageid+")";
				}
				label_stage.Text = stageid_text;
			
				//BGM
				fs.Seek( 114, SeekOrigin.Begin );
				byte bgmid = br.ReadByte();
				string bgmid_text;
				if( BGMID2NAME.ContainsKey( bgmid ) ) {
					bgmid_text = BGMID2NAME[bgmid];
				} else {
					bgmid_text = "不明(id:"+bgmid+")";
				}
				label_bgm.Text = bgmid_text;

				//テキストデータ部のバイト数を出してみる
				double textbytes = Convert.ToDouble( fi.Length - 121 );
				int frames;
				if( modeid == 2 ) {
					// Convert.ToInt32 rounds to the nearest integer, with halves going to the even
					// neighbour, instead of truncating.
					frames = Convert.ToInt32( textbytes * 0.5 );
				} else {
					frames = Convert.ToInt32( textbytes * 0.25 );
				}

				//テキストフォームの個数をフレーム＝秒数に変換
				int totalsec = Convert.ToInt32( Convert.ToDouble( frames )/60 );
				int min = totalsec/60;
				int sec = totalsec - (min*60);
				label_time.Text = "";
				//分
				if( 0 < min ) {
					// The minute part is left out when it is zero, so 45 s shows only 45秒 and 125
					// s shows 2分5秒.
					label_time.Text += min+"分";
				}
				//秒
				label_time.Text += sec+"秒";
			
			} finally {
				// Runs on every exit, including both early returns and the story-mode return.
				fs.Close();
			}
		}

		//ドラッグがフォームに入ったときに起動
		//ドロップ動作を有効にする。e.Effectに値をセットしてやる
		private void Form1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Every drag is accepted whatever it carries. Form1_DragDrop then ignores anything
			// that is not a file list.
			e.Effect = DragDropEffects.All;
		}
		
		//1つのリプレイファイルをデコードしてフォームにリプレイ情報を反映する一連の処理
		//ドロップやダイアログによって起動
		private void repana_before( string path )
		{
			// The path box and REPDIR are set before repana checks the file. A refused file
			// therefore still updates the shown path and the folder saved on close.
			textBox_path.Text = path;
			REPDIR = Path.GetDirectoryName( path );
			repana( path );
		}
		
		//ドロップ時に起動
		private void Form1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			//ドロップされたのがファイルだった場合のみ処理する
			if( e.Data.GetDataPresent( DataFormats.FileDrop ) ) {
				//フォームに張り付いているコントロールの初期化
				textBox1.Text = "";
				// The boxes are cleared here and in button1_Click. repana appends its error messages
				// with +=, so several dropped files collect their messages together.
				textBox2.Text = "";
				// Repaints the cleared boxes right away, before parsing starts on the UI thread.
				this.Refresh();

				//ドロップされたすべてのファイルを調べるループ
				string[] files = (string[])e.Data.GetData( DataFormats.FileDrop, false );
				// Dropped files are parsed in order. Fields and labels end up from the last
				// accepted file, and the path box shows the last file. A refusal message stays
				// only if no later file is accepted, because refreshdeck empties both boxes.
				int i;
				i = 0;
				
				// The do-while needs this length guard, since with an empty array it would read
				// files[0].
				if( 0 < files.Length ) {
					do{
						repana_before( files[i] );
						i += 1;
					} while( i < files.Length );
				}
			}
		}

		/// <summary>
		/// Reads settings, applies window size and options, then fills every lookup table. Errors
		/// in the settings file are caught, so the tables are still filled when the file is missing
		/// or malformed.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			string[] splitstr;
			string linestr;
			int myForm_width = 0;
			int myForm_height = 0;
			StreamReader sr = null;
			string apppath = Application.StartupPath;

			REPDIR = "";
			
			//設定ファイル読み込み
			try {
				// The settings file is read as UTF-8 from the application folder, one key=value
				// per line. Lines without '=' are skipped, and spaces in a key are dropped before it is
				// matched.
				sr = new StreamReader( apppath+"\\"+INIFILENAME, System.Text.Encoding.GetEncoding( "UTF-8" ) );
				// Split on '=' keeps only the text between the first and second '=' as
				// splitstr[1]. Spaces are removed from the key but not from the value.
				while( (linestr = sr.ReadLine()) != null ) {
					if( linestr.IndexOf( "=" ) > -1 ) {
						splitstr = linestr.Split( '=' );
						splitstr[0] = splitstr[0].Replace( " ", "" );
						
						// Unknown keys are ignored. A value that int.Parse cannot read throws into
						// the catch: settings applied before it stay in force, later lines are not
						// read, and the error box appears.
						if( splitstr[0] == "FormWidth" ) {
							myForm_width = int.Parse( splitstr[1] );
						} else if( splitstr[0] == "FormHeight" ) {
							myForm_height = int.Parse( splitstr[1] );
						} else if( splitstr[0] == "DeckDispType" ) {
							// Setting this radio raises CheckedChanged, so refreshdeck runs on the
							// still-empty decks and only clears the boxes.
							if( int.Parse( splitstr[1] ) == 1 ) radio_deck_20line.Checked = true;
						} else if( splitstr[0] == "FormMaximized" ) {
							if( 0 < int.Parse( splitstr[1] ) ) WindowState = FormWindowState.Maximized;
						} else if( splitstr[0] == "TopMost" ) {
							if( 0 < int.Parse( splitstr[1] ) ) {
								// TopMost is set directly and the check box is ticked too. Its
								// handler then sets TopMost to true again, with the same result.
								TopMost = true;
								checkBox_topmost.Checked = true;
							}
						} else if( splitstr[0] == "RepDir_Last" ) {
							string lastselect = splitstr[1];
							lastselect.Replace( "\r\n", "" );
							openFileDialog1.InitialDirectory = lastselect;
							REPDIR = lastselect;
						}
					}
				}
				sr.Close();
			} catch( System.Exception ) {
				//読み込みの途中で失敗したときもファイルを閉じる
				if( sr != null ) sr.Close();
				// Shown for a missing file as well as a bad value, since both end up in this
				// catch.
				MessageBox.Show( INIFILENAME+"が開けません", "エラー" );
			}
			
			// A missing or non-positive size keeps the size the designer gave the form.
			if( myForm_width <= 0 ) {
				myForm_width = Size.Width;
			}
			
			if( myForm_height <= 0 ) {
				myForm_height = Size.Height;
			}

			Size = new Size( myForm_width, myForm_height );

			toolTip1.SetToolTip(this.checkBox_edit, "キャラの色、ステージ、BGMを変更できます"); 

			// With the shown values the title becomes "Sokurep 1.01".
			Text += " "+VERSION;

			//キャラ
			CHARAID2NAME[0] = "霊夢";
			// Keys 0 to 19 match the cases in cardid2name's switch. An id outside these makes
			// repana throw when it sets the character label.
			CHARAID2NAME[1] = "魔理沙";
			CHARAID2NAME[2] = "咲夜";
			CHARAID2NAME[3] = "アリス";
			CHARAID2NAME[4] = "パチュリー";
			CHARAID2NAME[5] = "妖夢";
			CHARAID2NAME[6] = "レミリア";
			CHARAID2NAME[7] = "幽々子";
			CHARAID2NAME[8] = "紫";
			CHARAID2NAME[9] = "萃香";
			CHARAID2NAME[10] = "鈴仙";
			CHARAID2NAME[11] = "文";
			CHARAID2NAME[12] = "小町";
			CHARAID2NAME[13] = "衣玖";
			CHARAID2NAME[14] = "天子";
			CHARAID2NAME[15] = "早苗";
			CHARAID2NAME[16] = "チルノ";
			CHARAID2NAME[17] = "美鈴";
			CHARAID2NAME[18] = "空";
			CHARAID2NAME[19] = "諏訪子";

			//札
			CARDID2NAME_S_SWR[0] = "「気質発現」";
			// This set, used when SWRFLAG is true, has keys 0 to 5. The set below has keys 0 to
			// 20, and some of its names end in a space that shows in the deck text.
			CARDID2NAME_S_SWR[1] = "「霊撃」";
			CARDID2NAME_S_SWR[2] = "「ガード反撃」";
			CARDID2NAME_S_SWR[3] = "「スペル増幅」";
			CARDID2NAME_S_SWR[4] = "「体力回復」";
			CARDID2NAME_S_SWR[5] = "「霊力回復」";
			
			CARDID2NAME_S[0] = "「霊撃札」";
			CARDID2NAME_S[1] = "「マジックポーション」";
			CARDID2NAME_S[2] = "「ストップウォッチ」";
			CARDID2NAME_S[3] = "「白楼剣」";
			CARDID2NAME_S[4] = "「身代わり人形」";
			CARDID2NAME_S[5] = "「グリモワール」";
			CARDID2NAME_S[6] = "「特注の日傘」";
			CARDID2NAME_S[7] = "「人魂灯」";
			CARDID2NAME_S[8] = "「左扇」";
			CARDID2NAME_S[9] = "「伊吹瓢」";
			CARDID2NAME_S[10] = "「天狗団扇」";
			CARDID2NAME_S[11] = "「符蝕薬」 ";
			CARDID2NAME_S[12] = "「宵越しの銭」 ";
			CARDID2NAME_S[13] = "「龍魚の羽衣」";
			CARDID2NAME_S[14] = "「緋想の剣」 ";
			CARDID2NAME_S[15] = "「病気平癒守」 ";
			CARDID2NAME_S[16] = "「冷凍カエル」 ";
			CARDID2NAME_S[17] = "「龍星」 ";
			CARDID2NAME_S[18] = "「制御棒」";
			CARDID2NAME_S[19] = "「三粒の天滴」 ";
			CARDID2NAME_S[20] = "「ナマズの大地震」 ";
			
			//霊夢
			CARDID2NAME0[100] = "博麗アミュレット";
			// Each character table is filled the same way: ids from 100 upward in one group and
			// from 200 upward in another, with gaps in the 200 range.
			CARDID2NAME0[101] = "警醒陣";
			CARDID2NAME0[102] = "亜空穴";
			CARDID2NAME0[103] = "昇天脚";
			CARDID2NAME0[104] = "妖怪バスター";
			CARDID2NAME0[105] = "緊縛陣";
			CARDID2NAME0[106] = "封魔亜空穴";
			CARDID2NAME0[107] = "抄地昇天脚";
			CARDID2NAME0[108] = "拡散アミュレット";
			CARDID2NAME0[109] = "常置陣";
			CARDID2NAME0[110] = "刹那亜空穴";
			CARDID2NAME0[111] = "雨乞祈り";
			CARDID2NAME0[200] = "霊符「夢想妙珠」";
			CARDID2NAME0[201] = "神霊「夢想封印」";
			CARDID2NAME0[204] = "霊符「封魔陣」";
			CARDID2NAME0[206] = "神技「八方鬼縛陣」";
			CARDID2NAME0[207] = "結界「拡散結界」";
			CARDID2NAME0[208] = "珠符「明珠暗投」";
			CARDID2NAME0[209] = "宝符「陰陽宝玉」";
			CARDID2NAME0[210] = "宝具「陰陽鬼神玉」";
			CARDID2NAME0[214] = "神技「天覇風神脚」";
			CARDID2NAME0[219] = "「夢想天生」";
			
			//魔理沙
			CARDID2NAME1[100] = "ウィッチレイライン";
			CARDID2NAME1[101] = "ミアズマスウィープ";
			CARDID2NAME1[102] = "グラウンドスターダスト";
			CARDID2NAME1[103] = "メテオニックデブリ";
			CARDID2NAME1[104] = "ラジアルストライク";
			CARDID2NAME1[105] = "バスキースウィーパー";
			CARDID2NAME1[106] = "デビルダムトーチ";
			CARDID2NAME1[107] = "ナロースパーク";
			CARDID2NAME1[108] = "アップスウィープ";
			CARDID2NAME1[109] = "ステラミサイル";
			CARDID2NAME1[110] = "マジカル産廃再利用ボム";
			CARDID2NAME1[111] = "グリーンスプレッド";
			CARDID2NAME1[200] = "恋符「マスタースパーク」";
			CARDID2NAME1[202] = "魔砲「ファイナルスパーク」";
			CARDID2NAME1[203] = "星符「ドラゴンメテオ」";
			CARDID2NAME1[204] = "恋符「ノンディレクショナルレーザー」";
			CARDID2NAME1[205] = "魔符「スターダストレヴァリエ」";
			CARDID2NAME1[206] = "星符「エスケープベロシティ」";
			CARDID2NAME1[207] = "彗星「ブレイジングスター」";
			CARDID2NAME1[208] = "星符「メテオニックシャワー」";
			CARDID2NAME1[209] = "星符「グラビティビート」";
			CARDID2NAME1[211] = "光符「ルミネスストライク」";
			CARDID2NAME1[214] = "魔廃「ディープエコロジカルボム」";
			CARDID2NAME1[215] = "儀符「オーレリーズサン」";
			CARDID2NAME1[219] = "邪恋「実りやすいマスタースパーク」";
			
			//咲夜
			CARDID2NAME2[100] = "クロースアップマジック";
			CARDID2NAME2[101] = "バウンスノーバウンス";
			CARDID2NAME2[102] = "マジックスターソード";
			CARDID2NAME2[103] = "バニシングエブリシング";
			CARDID2NAME2[104] = "プロペリングシルバー";
			CARDID2NAME2[105] = "スクウェアリコシェ";
			CARDID2NAME2[106] = "離剣の見";
			CARDID2NAME2[107] = "パーフェクトメイド";
			CARDID2NAME2[108] = "ダンシングスターソード";
			CARDID2NAME2[109] = "ミスディレクション";
			CARDID2NAME2[110] = "パラレルブレーン";
			CARDID2NAME2[111] = "タイムパラドックス";
			CARDID2NAME2[200] = "幻符「殺人ドール」";
			CARDID2NAME2[201] = "時符「プライベートスクウェア」";
			CARDID2NAME2[202] = "傷符「インスクライブレッドソウル」";
			CARDID2NAME2[203] = "幻葬「夜霧の幻影殺人鬼」";
			CARDID2NAME2[204] = "「咲夜の世界」";
			CARDID2NAME2[205] = "傷魂「ソウルスカルプチュア」";
			CARDID2NAME2[206] = "銀符「シルバーバウンド」";
			CARDID2NAME2[207] = "奇術「エターナルミーク」";
			CARDID2NAME2[208] = "速符「ルミネスリコシェ」";
			CARDID2NAME2[209] = "時符「咲夜特製ストップウォッチ」";
			CARDID2NAME2[210] = "光速「Ｃ.リコシェ」";
			CARDID2NAME2[211] = "時符「イマジナリーバーチカルタイム」";
			CARDID2NAME2[212] = "時計「ルナダイアル」";
			
			//アリス
			CARDID2NAME3[100] = "人形操創";
			CARDID2NAME3[101] = "人形無操";
			CARDID2NAME3[102] = "人形置操";
			CARDID2NAME3[103] = "人形振起";
			CARDID2NAME3[104] = "人形帰巣";
			CARDID2NAME3[105] = "人形火葬";
			CARDID2NAME3[106] = "人形千槍";
			CARDID2NAME3[107] = "人形ＳＰ";
			CARDID2NAME3[108] = "人形伏兵";
			CARDID2NAME3[109] = "大江戸爆薬からくり人形";
			CARDID2NAME3[110] = "人形弓兵";
			CARDID2NAME3[111] = "シーカーワイヤー";
			CARDID2NAME3[200] = "魔符「アーティフルサクリファイス」";
			CARDID2NAME3[201] = "戦符「リトルレギオン」";
			CARDID2NAME3[202] = "咒符「上海人形」";
			CARDID2NAME3[203] = "魔操「リターンイナニメトネス」";
			CARDID2NAME3[204] = "戦操「ドールズウォー」";
			CARDID2NAME3[205] = "咒詛「蓬莱人形」";
			CARDID2NAME3[206] = "偵符「シーカードールズ」";
			CARDID2NAME3[207] = "紅符「和蘭人形」";
			CARDID2NAME3[208] = "人形「未来文楽」";
			CARDID2NAME3[209] = "注力「トリップワイヤー」";
			CARDID2NAME3[210] = "槍符「キューティ大千槍」";
			CARDID2NAME3[211] = "人形「レミングスパレード」";
			
			//パチュリー
			CARDID2NAME4[100] = "サマーレッド";
			CARDID2NAME4[101] = "ウィンターエレメント";
			CARDID2NAME4[102] = "スプリングウィンド";
			CARDID2NAME4[103] = "オータムエッジ";
			CARDID2NAME4[104] = "ドヨースピア";
			CARDID2NAME4[105] = "サマーフレイム";
			CARDID2NAME4[106] = "コンデンスドバブル";
			CARDID2NAME4[107] = "フラッシュオブスプリング";
			CARDID2NAME4[108] = "オータムブレード";
			CARDID2NAME4[109] = "エメラルドシティ";
			CARDID2NAME4[110] = "ワイプモイスチャー";
			CARDID2NAME4[111] = "スティッキーバブル";
			CARDID2NAME4[112] = "スタティックグリーン";
			CARDID2NAME4[113] = "フォールスラッシャー";
			CARDID2NAME4[114] = "ダイアモンドハードネス";
			CARDID2NAME4[200] = "火金符「セントエルモピラー」";
			CARDID2NAME4[201] = "土水符「ノエキアンデリュージュ」";
			CARDID2NAME4[202] = "金木符「エレメンタルハーベスター」";
			CARDID2NAME4[203] = "日符「ロイヤルフレア」";
			CARDID2NAME4[204] = "月符「サイレントセレナ」";
			CARDID2NAME4[205] = "火水木金土符「賢者の石」";
			CARDID2NAME4[206] = "水符「ジェリーフィッシュプリンセス」";
			CARDID2NAME4[207] = "月木符「サテライトヒマワリ」";
			CARDID2NAME4[210] = "日木符「フォトシンセシス」";
			CARDID2NAME4[211] = "火水符「フロギスティックピラー」";
			CARDID2NAME4[212] = "土金符「エメラルドメガロポリス」";
			CARDID2NAME4[213] = "日月符「ロイヤルダイアモンドリング」";
			
			//妖夢
			CARDID2NAME5[100] = "反射下界斬";
			CARDID2NAME5[101] = "弦月斬";
			CARDID2NAME5[102] = "生死流転斬";
			CARDID2NAME5[103] = "憑坐の縛";
			CARDID2NAME5[104] = "結跏趺斬";
			CARDID2NAME5[105] = "折伏無間";
			CARDID2NAME5[106] = "心抄斬";
			CARDID2NAME5[107] = "悪し魂";
			CARDID2NAME5[108] = "燐気斬";
			CARDID2NAME5[109] = "炯眼剣";
			CARDID2NAME5[110] = "頭上花剪斬";
			CARDID2NAME5[111] = "奇び半身";
			CARDID2NAME5[200] = "人符「現世斬」";
			CARDID2NAME5[201] = "断命剣「冥想斬」";
			CARDID2NAME5[202] = "魂符「幽明の苦輪」";
			CARDID2NAME5[203] = "人鬼「未来永劫斬」";
			CARDID2NAME5[204] = "断迷剣「迷津慈航斬」";
			CARDID2NAME5[205] = "魂魄「幽明求聞持聡明の法」";
			CARDID2NAME5[206] = "剣伎「桜花閃々」";
			CARDID2NAME5[207] = "断霊剣「成仏得脱斬」";
			CARDID2NAME5[208] = "空観剣「六根清浄斬」";
			CARDID2NAME5[212] = "転生剣「円心流転斬」";
			
			//レミリア
			CARDID2NAME6[100] = "デーモンロードウォーク";
			CARDID2NAME6[101] = "サーヴァントフライヤー";
			CARDID2NAME6[102] = "デーモンロードクレイドル";
			CARDID2NAME6[103] = "デーモンロードアロー";
			CARDID2NAME6[104] = "ヴァンパイアクロウ";
			CARDID2NAME6[105] = "チェーンギャング";
			CARDID2NAME6[106] = "ロケットキックアップ";
			CARDID2NAME6[107] = "シーリングフィア";
			CARDID2NAME6[108] = "トリックスターデビル";
			CARDID2NAME6[109] = "デモンズディナーフォーク";
			CARDID2NAME6[110] = "バンパイアキス";
			CARDID2NAME6[111] = "スティグマナイザー";
			CARDID2NAME6[200] = "紅符「不夜城レッド」";
			CARDID2NAME6[201] = "必殺「ハートブレイク」";
			CARDID2NAME6[202] = "夜符「デーモンキングクレイドル」";
			CARDID2NAME6[203] = "紅魔「スカーレットデビル」";
			CARDID2NAME6[204] = "神槍「スピア・ザ・グングニル」";
			CARDID2NAME6[205] = "夜王「ドラキュラクレイドル」";
			CARDID2NAME6[206] = "夜符「バッドレディスクランブル」";
			CARDID2NAME6[207] = "運命「ミゼラブルフェイト」";
			CARDID2NAME6[208] = "「ミレニアムの吸血鬼」";
			CARDID2NAME6[209] = "悪魔「レミリアストレッチ」";
			
			//幽々子
			CARDID2NAME7[100] = "幽胡蝶";
			CARDID2NAME7[101] = "未生の光";
			CARDID2NAME7[102] = "悉皆彷徨";
			CARDID2NAME7[103] = "胡蝶夢の舞";
			CARDID2NAME7[104] = "好死の霊";
			CARDID2NAME7[105] = "鳳蝶紋の槍";
			CARDID2NAME7[106] = "誘霊の甘蜜";
			CARDID2NAME7[107] = "逆さ屏風";
			CARDID2NAME7[108] = "スフィアブルーム";
			CARDID2NAME7[109] = "死還の大地";
			CARDID2NAME7[110] = "故人のお届け物";
			CARDID2NAME7[111] = "センスオブエレガンス";
			CARDID2NAME7[200] = "死符「ギャストリドリーム」";
			CARDID2NAME7[201] = "冥符「黄泉平坂行路」";
			CARDID2NAME7[202] = "霊符「无寿の夢」";
			CARDID2NAME7[203] = "死蝶「華胥の永眠」";
			CARDID2NAME7[204] = "再迷「幻想郷の黄泉還り」";
			CARDID2NAME7[205] = "寿命「无寿国への約束手形」";
			CARDID2NAME7[206] = "霊蝶「蝶の羽風生に暫く」";
			CARDID2NAME7[207] = "蝶符「鳳蝶紋の死槍」";
			CARDID2NAME7[208] = "幽雅「死出の誘蛾灯」";
			CARDID2NAME7[209] = "桜符「センスオブチェリーブロッサム」";
			CARDID2NAME7[219] = "「反魂蝶」";
			
			//紫
			CARDID2NAME8[100] = "開けて悔しき玉手箱";
			CARDID2NAME8[101] = "禅寺に潜む妖蝶";
			CARDID2NAME8[102] = "枕石漱流";
			CARDID2NAME8[103] = "幻想狂想穴";
			CARDID2NAME8[104] = "至る処に青山あり";
			CARDID2NAME8[105] = "幻想卍傘";
			CARDID2NAME8[106] = "物質と反物質の宇宙";
			CARDID2NAME8[107] = "肉体分解機";
			CARDID2NAME8[108] = "魅惑のエサ";
			CARDID2NAME8[109] = "知能と脚の境界";
			CARDID2NAME8[110] = "変容を見る眼";
			CARDID2NAME8[111] = "キマイラの翼";
			CARDID2NAME8[200] = "境符「四重結界」";
			CARDID2NAME8[201] = "式神「八雲藍」";
			CARDID2NAME8[202] = "境符「二次元と三次元の境界」";
			CARDID2NAME8[203] = "結界「魅力的な四重結界」";
			CARDID2NAME8[204] = "式神「橙」";
			CARDID2NAME8[205] = "結界「客観結界」";
			CARDID2NAME8[206] = "幻巣「飛行虫ネスト」";
			CARDID2NAME8[207] = "空餌「中毒性のあるエサ」";
			CARDID2NAME8[208] = "魔眼「ラプラスの魔」";
			CARDID2NAME8[215] = "廃線「ぶらり廃駅下車の旅」";
			
			//萃香
			CARDID2NAME9[100] = "妖鬼-密-";
			CARDID2NAME9[101] = "地霊-密-";
			CARDID2NAME9[102] = "妖鬼-疎-";
			CARDID2NAME9[103] = "萃鬼";
			CARDID2NAME9[104] = "元鬼玉";
			CARDID2NAME9[105] = "地霊-疎-";
			CARDID2NAME9[106] = "厭霧";
			CARDID2NAME9[107] = "疎鬼";
			CARDID2NAME9[108] = "踏鞴";
			CARDID2NAME9[109] = "火鬼";
			CARDID2NAME9[110] = "鬼神燐火術";
			CARDID2NAME9[111] = "攫鬼";
			CARDID2NAME9[200] = "萃符「戸隠山投げ」";
			CARDID2NAME9[201] = "酔神「鬼縛りの術」";
			CARDID2NAME9[202] = "鬼符「ミッシングパワー」";
			CARDID2NAME9[203] = "萃鬼「天手力男投げ」";
			CARDID2NAME9[204] = "酔夢「施餓鬼縛りの術」";
			CARDID2NAME9[205] = "鬼神「ミッシングパープルパワー」";
			CARDID2NAME9[206] = "霧符「雲集霧散」";
			CARDID2NAME9[207] = "鬼火「超高密度燐禍術」";
			CARDID2NAME9[208] = "鬼符「大江山悉皆殺し」";
			CARDID2NAME9[212] = "四天王奥義「三歩壊廃」";
			
			//鈴仙
			CARDID2NAME10[100] = "マインドエクスプロージョン";
			CARDID2NAME10[101] = "イリュージョナリィブラスト";
			CARDID2NAME10[102] = "フィールドウルトラレッド";
			CARDID2NAME10[103] = "ディスビリーフアスペクト";
			CARDID2NAME10[104] = "マインドペンディング";
			CARDID2NAME10[105] = "アイサイトクリーニング";
			CARDID2NAME10[106] = "フィールドウルトラバイオレット";
			CARDID2NAME10[107] = "ディスオーダーアイ";
			CARDID2NAME10[108] = "マインドドロッピング";
			CARDID2NAME10[109] = "リップルヴィジョン";
			CARDID2NAME10[110] = "アンダーセンスブレイク";
			CARDID2NAME10[111] = "アキュラースペクトル";
			CARDID2NAME10[200] = "惑視「離円花冠(カローラヴィジョン)」";
			CARDID2NAME10[202] = "幻爆「近眼花火(マインドスターマイン)」";
			CARDID2NAME10[203] = "幻惑「花冠視線(クラウンヴィジョン)」";
			CARDID2NAME10[204] = "赤目「望見円月(ルナティックブラスト)」";
			CARDID2NAME10[205] = "「幻朧月睨(ルナティックレッドアイズ)」";
			CARDID2NAME10[206] = "弱心「喪心喪意(ディモチヴェイション)」";
			CARDID2NAME10[207] = "喪心「喪心創痍(ディスカーダー)」";
			CARDID2NAME10[208] = "毒煙幕「瓦斯織物の玉」";
			CARDID2NAME10[209] = "生薬「国士無双の薬」";
			CARDID2NAME10[210] = "短視「超短脳波(エックスウェイブ)」";
			CARDID2NAME10[211] = "長視「赤月下(インフレアドムーン)」";
			
			//文
			CARDID2NAME11[100] = "疾風扇";
			CARDID2NAME11[101] = "疾走風靡";
			CARDID2NAME11[102] = "天狗の立風露";
			CARDID2NAME11[103] = "暗夜の礫";
			CARDID2NAME11[104] = "烈風扇";
			CARDID2NAME11[105] = "疾走優美";
			CARDID2NAME11[106] = "天狗のダウンバースト";
			CARDID2NAME11[107] = "鎌風ベーリング";
			CARDID2NAME11[108] = "楓旋風";
			CARDID2NAME11[109] = "天狗ナメシ";
			CARDID2NAME11[110] = "天狗の太鼓";
			CARDID2NAME11[111] = "天狗礫";
			CARDID2NAME11[200] = "旋符「紅葉扇風」";
			CARDID2NAME11[201] = "竜巻「天孫降臨の道しるべ」";
			CARDID2NAME11[202] = "逆風「人間禁制の道」";
			CARDID2NAME11[203] = "突符「天狗のマクロバースト」";
			CARDID2NAME11[205] = "風符「天狗道の開風」";
			CARDID2NAME11[206] = "「幻想風靡」";
			CARDID2NAME11[207] = "風符「天狗報即日限」";
			CARDID2NAME11[208] = "鴉符「暗夜のデイメア」";
			CARDID2NAME11[211] = "魔獣「鎌鼬ベーリング」";
			CARDID2NAME11[212] = "突風「猿田彦の先導」";
			
			//小町
			CARDID2NAME12[100] = "迷わず生きた人霊";
			CARDID2NAME12[101] = "浮かばれない地縛霊";
			CARDID2NAME12[102] = "脱魂の儀";
			CARDID2NAME12[103] = "怠惰に生きた浮遊霊";
			CARDID2NAME12[104] = "死神の大鎌";
			CARDID2NAME12[105] = "死出の風";
			CARDID2NAME12[106] = "無間の道";
			CARDID2NAME12[107] = "寂しがり屋の緊縛霊";
			CARDID2NAME12[108] = "通りすがりの人霊";
			CARDID2NAME12[109] = "三途の船";
			CARDID2NAME12[110] = "お迎え体験版";
			CARDID2NAME12[111] = "離魂の鎌";
			CARDID2NAME12[200] = "舟符「河の流れのように」";
			CARDID2NAME12[201] = "薄命「余命幾許も無し」";
			CARDID2NAME12[202] = "霊符「何処にでもいる浮遊霊」";
			CARDID2NAME12[203] = "死歌「八重霧の渡し」";
			CARDID2NAME12[204] = "換命「不惜身命、可惜身命」";
			CARDID2NAME12[205] = "恨符「未練がましい緊縛霊」";
			CARDID2NAME12[206] = "死符「死者選別の鎌」";
			CARDID2NAME12[207] = "魂符「生魂流離の鎌」";
			CARDID2NAME12[211] = "地獄「無間の狭間」";
			
			//衣玖
			CARDID2NAME13[100] = "龍魚の一撃";
			CARDID2NAME13[101] = "羽衣は水の如く";
			CARDID2NAME13[102] = "龍魚の怒り";
			CARDID2NAME13[103] = "静電誘導弾";
			CARDID2NAME13[104] = "龍神の一撃";
			CARDID2NAME13[105] = "羽衣は風の如く";
			CARDID2NAME13[106] = "龍神の怒り";
			CARDID2NAME13[107] = "龍神の稲光り";
			CARDID2NAME13[108] = "水得の龍魚";
			CARDID2NAME13[109] = "天女の一撃";
			CARDID2NAME13[110] = "龍神の髭";
			CARDID2NAME13[111] = "龍の眼";
			CARDID2NAME13[200] = "電符「雷鼓弾」";
			CARDID2NAME13[201] = "魚符「龍魚ドリル」";
			CARDID2NAME13[202] = "雷符「エレキテルの龍宮」";
			CARDID2NAME13[203] = "光星「光龍の吐息」";
			CARDID2NAME13[206] = "雷魚「雷雲魚遊泳弾」";
			CARDID2NAME13[207] = "羽衣「羽衣は空の如く」";
			CARDID2NAME13[208] = "羽衣「羽衣は時の如く」";
			CARDID2NAME13[209] = "棘符「雷雲棘魚」";
			CARDID2NAME13[210] = "龍魚「龍宮の使い遊泳弾」";
			CARDID2NAME13[211] = "龍魚「五爪龍の珠」";
			
			//天子
			CARDID2NAME14[100] = "坤儀の剣";
			CARDID2NAME14[101] = "天罰の石柱";
			CARDID2NAME14[102] = "非想の威光";
			CARDID2NAME14[103] = "非想の剣";
			CARDID2NAME14[104] = "六震-相-";
			CARDID2NAME14[105] = "守りの要";
			CARDID2NAME14[106] = "天地プレス";
			CARDID2NAME14[107] = "緋想の剣";
			CARDID2NAME14[108] = "因果の剣";
			CARDID2NAME14[109] = "地精の起床";
			CARDID2NAME14[110] = "緋想の剣気";
			CARDID2NAME14[111] = "昇天突";
			CARDID2NAME14[200] = "地符「不譲土壌の剣」";
			CARDID2NAME14[201] = "非想「非想非非想の剣」";
			CARDID2NAME14[202] = "天符「天道是非の剣」";
			CARDID2NAME14[203] = "地震「先憂後楽の剣」";
			CARDID2NAME14[204] = "気符「天啓気象の剣」";
			CARDID2NAME14[205] = "要石「天地開闢プレス」";
			CARDID2NAME14[206] = "気符「無念無想の境地」";
			CARDID2NAME14[207] = "「全人類の緋想天」";
			CARDID2NAME14[208] = "剣技「気炎万丈の剣」";
			CARDID2NAME14[209] = "天気「緋想天促」";
			
			//早苗
			CARDID2NAME15[100] = "風起こし";
			CARDID2NAME15[101] = "おみくじ爆弾";
			CARDID2NAME15[102] = "乾神招来 突";
			CARDID2NAME15[103] = "坤神招来 盾";
			CARDID2NAME15[104] = "波起こし";
			CARDID2NAME15[105] = "スカイサーペント";
			CARDID2NAME15[106] = "乾神招来 風";
			CARDID2NAME15[107] = "坤神招来 鉄輪";
			CARDID2NAME15[108] = "星落とし";
			CARDID2NAME15[109] = "コバルトスプレッド";
			CARDID2NAME15[110] = "乾神招来 御柱";
			CARDID2NAME15[111] = "坤神招来 罠";
			CARDID2NAME15[200] = "祈願「商売繁盛守り」 ";
			CARDID2NAME15[201] = "秘術「グレイソーマタージ」 ";
			CARDID2NAME15[202] = "秘術「忘却の祭儀」 ";
			CARDID2NAME15[203] = "神籤「乱れおみくじ連続引き」 ";
			CARDID2NAME15[204] = "開海「海が割れる日」 ";
			CARDID2NAME15[205] = "開海「モーゼの奇跡」 ";
			CARDID2NAME15[206] = "奇跡「白昼の客星」 ";
			CARDID2NAME15[207] = "奇跡「客星の明るすぎる夜」 ";
			// Empty-string entries avoid KeyNotFoundException for these ids but show a blank name,
			// or a bare ×count in normal style.
			CARDID2NAME15[208] = "";
			CARDID2NAME15[209] = "";
			CARDID2NAME15[210] = "秘法「九字刺し」 ";
			CARDID2NAME15[211] = "";
			CARDID2NAME15[212] = "";
			CARDID2NAME15[213] = "";
			CARDID2NAME15[214] = "";
			
			//チルノ
			CARDID2NAME16[100] = "アイシクルシュート";
			CARDID2NAME16[101] = "真夏のスノーマン";
			CARDID2NAME16[102] = "リトルアイスバーグ";
			CARDID2NAME16[103] = "フリーズタッチミー";
			CARDID2NAME16[104] = "フロストピラーズ";
			CARDID2NAME16[105] = "アイスチャージ";
			CARDID2NAME16[106] = "アイシクルボム";
			CARDID2NAME16[107] = "アイシクルライズ";
			CARDID2NAME16[108] = "冷凍光線";
			CARDID2NAME16[109] = "アイスキック";
			CARDID2NAME16[110] = "フローズン冷凍法";
			CARDID2NAME16[111] = "アイシクルソード";
			CARDID2NAME16[200] = "氷符「アイシクルマシンガン」";
			CARDID2NAME16[201] = "霜符「フロストコラムス」";
			CARDID2NAME16[202] = "氷塊「コールドスプリンクラー」";
			CARDID2NAME16[203] = "冷体「スーパーアイスキック」";
			CARDID2NAME16[204] = "凍符「パーフェクトフリーズ」";
			CARDID2NAME16[205] = "氷符「フェアリースピン」";
			CARDID2NAME16[206] = "吹符「アイストルネード」";
			CARDID2NAME16[207] = "氷符「ソードフリーザー」";
			CARDID2NAME16[208] = "氷塊「グレートクラッシャー」";
			CARDID2NAME16[209] = "";
			CARDID2NAME16[210] = "凍符「フリーズアトモスフェア」";
			CARDID2NAME16[211] = "";
			CARDID2NAME16[212] = "";
			CARDID2NAME16[213] = "冷符「瞬間冷凍ビーム」";
			CARDID2NAME16[214] = "";
			
			//美鈴
			CARDID2NAME17[100] = "螺光歩";
			CARDID2NAME17[101] = "紅砲";
			CARDID2NAME17[102] = "黄震脚";
			CARDID2NAME17[103] = "芳波";
			CARDID2NAME17[104] = "烈虹拳";
			CARDID2NAME17[105] = "紅寸剄";
			CARDID2NAME17[106] = "地龍波";
			CARDID2NAME17[107] = "水形太極拳";
			CARDID2NAME17[108] = "降華蹴";
			CARDID2NAME17[109] = "虎勁";
			CARDID2NAME17[110] = "天龍脚";
			CARDID2NAME17[111] = "彩雨";
			CARDID2NAME17[200] = "彩符「彩光風鈴」";
			CARDID2NAME17[201] = "極彩「彩光乱舞」";
			CARDID2NAME17[202] = "気符「星脈弾」";
			CARDID2NAME17[203] = "星気「星脈地転弾」";
			CARDID2NAME17[204] = "撃符「大鵬拳」";
			CARDID2NAME17[205] = "熾撃「大鵬墜撃拳」";
			CARDID2NAME17[206] = "虹符「烈虹真拳」";
			CARDID2NAME17[207] = "気符「地龍天龍脚」";
			CARDID2NAME17[208] = "彩華「虹色太極拳」";
			CARDID2NAME17[209] = "華符「彩光蓮華掌」";
			CARDID2NAME17[210] = "";
			CARDID2NAME17[211] = "気符「猛虎内剄」";
			
			//空
			CARDID2NAME18[100] = "フレアアップ";
			CARDID2NAME18[101] = "グラウンドメルト";
			CARDID2NAME18[102] = "ブレイクサン";
			CARDID2NAME18[103] = "シューティングスター";
			CARDID2NAME18[104] = "ロケットダイブ";
			CARDID2NAME18[105] = "ヘルゲイザー";
			CARDID2NAME18[106] = "シューティングサン";
			CARDID2NAME18[107] = "レトロ原子核モデル";
			CARDID2NAME18[108] = "メルティング浴びせ蹴り";
			CARDID2NAME18[109] = "レイディアントブレード";
			CARDID2NAME18[110] = "地獄波動砲";
			CARDID2NAME18[111] = "核熱の怨霊";
			CARDID2NAME18[200] = "爆符「メガフレア」";
			CARDID2NAME18[201] = "爆符「ギガフレア」";
			CARDID2NAME18[202] = "";
			CARDID2NAME18[203] = "焔星「フィクストスター」";
			CARDID2NAME18[204] = "焔星「十凶星」";
			CARDID2NAME18[205] = "核符「クリーピングサン」";
			CARDID2NAME18[206] = "「地獄の人工太陽」";
			CARDID2NAME18[207] = "地熱「核ブレイズゲイザー」";
			CARDID2NAME18[208] = "光熱「ハイテンションブレード」";
			CARDID2NAME18[209] = "鴉符「八咫烏ダイブ」";
			CARDID2NAME18[210] = "核熱「核反応制御不能ダイブ」";
			CARDID2NAME18[211] = "制御「セルフトカマク」";
			CARDID2NAME18[212] = "「サブタレイニアンサン」";
			CARDID2NAME18[213] = "遮光「核熱バイザー」";
			CARDID2NAME18[214] = "「アビスノヴァ」";
			
			//諏訪子
			CARDID2NAME19[100] = "古の間欠泉";
			CARDID2NAME19[101] = "大蝦蟇神";
			CARDID2NAME19[102] = "大地の湖";
			CARDID2NAME19[103] = "土着神の祟り";
			CARDID2NAME19[104] = "水蛙神";
			CARDID2NAME19[105] = "古の鉄輪";
			CARDID2NAME19[106] = "古代翡翠";
			CARDID2NAME19[107] = "祟られた大地";
			CARDID2NAME19[108] = "雨を呼ぶ雨蛙";
			CARDID2NAME19[109] = "手長足長さん";
			CARDID2NAME19[110] = "蛙石神";
			CARDID2NAME19[111] = "ミシャグジさまの祟り";
			CARDID2NAME19[200] = "土着神「洩矢神」";
			CARDID2NAME19[201] = "源符「諏訪清水」";
			CARDID2NAME19[202] = "開宴「二拝二拍一拝」";
			CARDID2NAME19[203] = "土着神「ケロちゃん風雨に負けず」";
			CARDID2NAME19[204] = "神具「洩矢の鉄の輪」";
			CARDID2NAME19[205] = "源符「厭い川の翡翠」";
			CARDID2NAME19[206] = "蛙狩「蛙は口ゆえ蛇に呑まるる」";
			CARDID2NAME19[207] = "土着神「手長足長さま」";
			CARDID2NAME19[208] = "祟り神「赤口（ミシャグチ）さま」";
			CARDID2NAME19[209] = "土着神「宝永四年の赤蛙」";
			CARDID2NAME19[212] = "蛙休「オールウェイズ冬眠できます」";
			
			//ゲームモード
			MODEID2NAME[0] = "Story";
			// repana treats mode 0 as story (stop after the 1P deck) and mode 2 as vs COM (2 bytes
			// per frame). Ids 1 and 3 to 6 follow the general path.
			MODEID2NAME[1] = "不明";
			MODEID2NAME[2] = "vs COM";
			MODEID2NAME[3] = "vs PLAYER";
			MODEID2NAME[4] = "vs NETWORK(ホスト側)";
			MODEID2NAME[5] = "vs NETWORK(クライアント側)";
			MODEID2NAME[6] = "vs NETWORK(観戦)";
			
			//バージョン
			VERID2NAME[100] = "緋1.00";
			// Keys below 200 are the versions that set SWRFLAG in repana. Ids not listed get
			// fallback text instead of throwing.
			VERID2NAME[101] = "緋1.01";
			VERID2NAME[102] = "緋1.02";
			VERID2NAME[103] = "緋1.03";
			VERID2NAME[104] = "緋1.04または緋1.05";
			VERID2NAME[105] = "緋1.05？不明";
			VERID2NAME[106] = "緋1.06";
			VERID2NAME[200] = "非1.00";
			VERID2NAME[201] = "非1.01";
			VERID2NAME[202] = "非1.02";
			VERID2NAME[203] = "非1.03";
			VERID2NAME[210] = "非1.10";

			//BGM
			BGMID2NAME[0] = "地の色は黄色";
			// BGM and stage ids are bytes from offsets 114 and 113. Both tables leave gaps, and a
			// missing id shows the fallback text with its number.
			BGMID2NAME[1] = "香る樹葉花";
			BGMID2NAME[2] = "踊る水飛沫";
			BGMID2NAME[3] = "嘲りの遊戯";
			BGMID2NAME[4] = "黒い海に紅く　～ Legendary Fish";
			BGMID2NAME[5] = "有頂天変　～ Wonderful Heaven";
			BGMID2NAME[6] = "幼心地の有頂天";
			BGMID2NAME[10] = "東方妖恋談";
			BGMID2NAME[11] = "星の器　～ Casket of Star";
			BGMID2NAME[12] = "フラワリングナイト";
			BGMID2NAME[13] = "ブクレシュティの人形師";
			BGMID2NAME[14] = "広有射怪鳥事 ～ Till When？";
			BGMID2NAME[15] = "ラクトガール　～ 少女密室";
			BGMID2NAME[16] = "幽雅に咲かせ、墨染の桜　～ Border of Life";
			BGMID2NAME[17] = "亡き王女の為のセプテット";
			BGMID2NAME[18] = "夜が降りてくる";
			BGMID2NAME[19] = "砕月";
			BGMID2NAME[20] = "狂気の瞳　～ Invisible Full Moon";
			BGMID2NAME[21] = "風神少女";
			BGMID2NAME[22] = "彼岸帰航　～ Riverside View";
			BGMID2NAME[30] = "信仰は儚き人間の為に";
			BGMID2NAME[31] = "おてんば恋娘";
			BGMID2NAME[32] = "上海紅茶館　～ Chinese Tea";
			BGMID2NAME[33] = "霊知の太陽信仰　～ Nuclear Fusion";
			BGMID2NAME[34] = "明日ハレの日、ケの昨日";
			BGMID2NAME[35] = "アンノウンＸ　～ Unfound Adventure";
			BGMID2NAME[36] = "空に浮かぶ物体Ｘ";
			BGMID2NAME[40] = "二色蓮花蝶 ～ Ancients";
			BGMID2NAME[41] = "恋色マジック";
			BGMID2NAME[42] = "the Grimoire of Alice";
			BGMID2NAME[43] = "ヴワル魔法図書館";
			
			//ステージ
			STAGEID2NAME[0] = "博麗神社(倒壊)";
			// The stage ids fall into the ranges 0 to 6, 10 to 18 and 30 to 38.
			STAGEID2NAME[1] = "魔法の森";
			STAGEID2NAME[2] = "玄武の沢";
			STAGEID2NAME[3] = "妖怪の山";
			STAGEID2NAME[4] = "玄雲海";
			STAGEID2NAME[5] = "有頂天";
			STAGEID2NAME[6] = "緋想天";
			STAGEID2NAME[10] = "博麗神社";
			STAGEID2NAME[11] = "霧雨魔法店";
			STAGEID2NAME[12] = "紅魔館時計台";
			STAGEID2NAME[13] = "人形の森";
			STAGEID2NAME[14] = "紅魔館大図書館";
			STAGEID2NAME[15] = "冥界";
			STAGEID2NAME[16] = "紅魔館ロビー";
			STAGEID2NAME[17] = "白玉楼の雪庭";
			STAGEID2NAME[18] = "迷いの竹林";
			STAGEID2NAME[30] = "霧の湖の辺";
			STAGEID2NAME[31] = "守矢神社";
			STAGEID2NAME[32] = "間欠泉地下センター入り口";
			STAGEID2NAME[33] = "間欠泉地下センター通路";
			STAGEID2NAME[34] = "核融合炉心部";
			STAGEID2NAME[35] = "真っ暗なステージ";
			STAGEID2NAME[36] = "時計台(美鈴ストーリー)";
			STAGEID2NAME[37] = "時計台２(美鈴ストーリー)";
			STAGEID2NAME[38] = "美鈴ストーリーラスト";
		}

		/// <summary>
		/// Gives both player boxes half the outer form width, minus 5. Example: an outer width of
		/// 443 gives 221.5, which rounds to 222 (halves go to even), so each box is 217 wide. The
		/// clamp keeps the width at least 1 when the window is very narrow.
		/// </summary>
		private void Form1_Resize(object sender, System.EventArgs e)
		{
			int rw;
			double formwidth;
			formwidth = Convert.ToDouble( Size.Width );//プレイヤー側フォーム幅の基準値の計算
			rw = Convert.ToInt32( formwidth * 0.5 ) - 5;//2で割って小数点を丸める
			
			if( rw < 1 ) {
				rw = 1;
			}
			
			groupBox1.Width = rw;//プレイヤー側フォーム幅
			groupBox2.Width = rw;
		}

		/// <summary>
		/// Wired to label2.Click in InitializeComponent; does nothing.
		/// </summary>
		private void label2_Click(object sender, System.EventArgs e)
		{
		}

		//フォームが閉じる瞬間
		private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			//設定ファイルへのファイル書き込み(フォームの大きさと簡単なモード設定を記録しておく)
			StreamWriter sw = null;
			// Writes every setting read by Form1_Load, one key=value per line, in the format its
			// parser expects.
			int myFormWidth, myFormHeight;
			
			// The settings file is rewritten in full each time. RepDir_Last is the folder of the
			// last replay opened this session, or else the one read from the file at start.
			string inipath = Application.StartupPath+"\\"+INIFILENAME;
			
			// With append set to false the file is replaced, so keys not written here, such as a
			// RepDir_Last left empty, disappear from it.
			try {
				sw = new StreamWriter( inipath, false, System.Text.Encoding.GetEncoding( "UTF-8" ) );

				//通常状態の大きさを取得する
				myFormWidth = Size.Width;
				// Size is the outer window size, the same property Form1_Load assigns, so the
				// value round-trips between sessions.
				myFormHeight = Size.Height;
				//ウィンドウ状態が通常でない場合、通常状態の際の大きさを取得
				if( WindowState != FormWindowState.Normal ) {
					// When maximized or minimized, RestoreBounds gives the normal-state size, so
					// the next start doesn't open at the maximized or minimized size.
					myFormWidth = RestoreBounds.Width;
					myFormHeight = RestoreBounds.Height;
				}
				//問題が起きやすい大きさだったら大きい大きさにしておく
				if( myFormWidth < 100 ) {
					// Any width or height under 100 is raised to 100, so the next start can't open
					// a window too small to use.
					myFormWidth = 100;
				}
				if( myFormHeight < 100 ) {
					myFormHeight = 100;
				}

				sw.WriteLine( "FormWidth="+myFormWidth );//幅
				sw.WriteLine( "FormHeight="+myFormHeight );//高さ
				int decktype = 0;
				if( radio_deck_20line.Checked ) decktype = 1;
				sw.WriteLine( "DeckDispType="+decktype );//デッキ表示形式のボタンの状態
				int maximized = 0;
				if( WindowState == FormWindowState.Maximized ) maximized = 1;
				sw.WriteLine( "FormMaximized="+maximized );//最大化状態だったかどうか
				int topmost = 0;
				if( this.TopMost == true ) topmost = 1;
				sw.WriteLine( "TopMost="+topmost );//「常に最前面表示」の状態
				if( 0 < REPDIR.Length ) {
					sw.WriteLine( "RepDir_Last="+REPDIR );//最後に選んでいたディレクトリ
				}

				sw.Close();
			} catch( Exception exc ) {
				// The form closes anyway; the message adds the exception text to the notice.
				MessageBox.Show( INIFILENAME+"に書き込めなかったのでそのまま終了します。iniファイルはフォームの位置、サイズや設定の状態を記録してあるだけなので書き込めなくてもあまり問題はないです" + exc.ToString(), "エラー" );
			}
		}

		private void radio_deck_normal_CheckedChanged(object sender, System.EventArgs e)
		{
			// Changing the selection checks one button and unchecks the other, so refreshdeck runs
			// twice with the same result.
			refreshdeck();
		}

		private void radio_deck_20line_CheckedChanged(object sender, System.EventArgs e)
		{
			refreshdeck();
		}

		private void checkBox_topmost_CheckedChanged(object sender, System.EventArgs e)
		{
			// TopMost follows the check box, and Form1_FormClosing saves TopMost.
			if( checkBox_topmost.Checked ) {
				TopMost = true;
			} else {
				TopMost = false;
			}
		}

		/// <summary>
		/// Wired in InitializeComponent; does nothing.
		/// </summary>
		private void checkBox_edit_CheckStateChanged(object sender, System.EventArgs e)
		{
		}

		private void checkBox_edit_CheckedChanged(object sender, System.EventArgs e)
		{
			// The save button's visibility follows the edit check box. Both start hidden in
			// InitializeComponent.
			if( checkBox_edit.Checked ) {
				button_save.Visible = true;
			} else {
				button_save.Visible = false;
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// A cancelled dialog leaves the current replay shown. As when dropping, the deck boxes
			// are cleared first.
			if( DialogResult.OK == openFileDialog1.ShowDialog() ) {
				// Emptied so that a refusal message from repana doesn't follow text from the
				// replay shown before.
				textBox1.Text = "";
				textBox2.Text = "";
				repana_before( openFileDialog1.FileName );
			}
		}
	}
}
