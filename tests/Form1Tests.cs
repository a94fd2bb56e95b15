/*
 * Drives Form1 through reflection from xUnit tests: each test opens the form as the program does,
 * builds replay bytes in memory, writes them to a temporary folder, then reads private labels,
 * text boxes and controls to check what is shown. Get reaches fields by name and Call invokes
 * handlers by name, so renaming a private member breaks these tests at run time, not at build. The
 * constructor saves the shipped ini and Dispose puts it back, because closing a form rewrites it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using sokurep2;
using Xunit;

// The forms share sokurep.ini in the program's folder, so the tests run one at a time.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

/// <summary>
/// xUnit builds a new instance for each test, so the constructor and Dispose wrap every test with a
/// fresh folder and form list.
/// </summary>
public class Form1Tests : IDisposable
{
	/// <summary>
	/// The ini must exist when a test starts, as the constructor reads it with File.ReadAllText.
	/// </summary>
	readonly string ini = Path.Combine( Application.StartupPath, Form1.INIFILENAME );
	readonly string shippedIni;
	/// <summary>
	/// A new GUID folder under the temp path keeps each test's files apart, and it is also the
	/// folder expected as RepDir_Last.
	/// </summary>
	readonly string dir = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() );
	/// <summary>
	/// Every opened form is kept here so Dispose can dispose it.
	/// </summary>
	readonly List<Form1> forms = new List<Form1>();

	public Form1Tests()
	{
		shippedIni = File.ReadAllText( ini );
		Directory.CreateDirectory( dir );
	}

	public void Dispose()
	{
		foreach( Form1 form in forms ) form.Dispose();
		// The ini is restored after the forms are disposed, so the shipped text is what remains
		// whatever the test wrote.
		File.WriteAllText( ini, shippedIni );
		Directory.Delete( dir, true );
	}

	// The form created and shown as the program's start does, so that Form1_Load runs.
	Form1 Open()
	{
		Form1 form = new Form1();
		forms.Add( form );
		form.Show();
		return form;
	}

	static T Get<T>( Form1 form, string name )
	{
		// A misspelled name makes GetField return null and fails here with a
		// NullReferenceException; a wrong T fails the cast.
		return ( T )typeof( Form1 ).GetField( name, BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( form );
	}

	static void Call( Form1 form, string name, params object[] args )
	{
		// Arguments must match the method's parameters in number and type; an exception thrown
		// inside it arrives wrapped in TargetInvocationException.
		typeof( Form1 ).GetMethod( name, BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( form, args );
	}

	static string Label( Form1 form, string name )
	{
		return Get<Label>( form, name ).Text;
	}

	static string[] Deck( Form1 form, string name )
	{
		return Get<TextBox>( form, name ).Lines;
	}

	// A replay as repana reads it: version 210, vs PLAYER, 霊夢 against 魔理沙 in colour 2,
	// stage 10, music 10. A length of 18121 gives (18121 - 121) x 0.25 = 4500 frames, 75 seconds.
	static byte[] Replay( int length = 18121 )
	{
		byte[] b = new byte[length];
		// Only byte 0 is set and byte 1 stays zero; tests that change the version write both bytes
		// with BitConverter.
		b[0] = 210;
		b[8] = 3;
		b[14] = 0;
		b[63] = 1;
		// Written as 2, this colour is expected on screen as 色3.
		b[64] = 2;
		b[113] = 10;
		b[114] = 10;
		// Each deck takes 40 bytes, 20..59 for 1P and 69..108 for 2P, so neither overlaps the
		// single bytes set above.
		Cards( b, 20, 0, 100, 101, 200, 201 );
		Cards( b, 69, 1, 100, 102, 200, 202 );
		return b;
	}

	// Five card ids, four copies each, written from the deck's offset.
	static void Cards( byte[] b, int offset, params short[] ids )
	{
		for( int i = 0; i < 20; i++ ) {
			// Card i writes ids[i / 4] as two bytes, so i = 5 puts the second id at offset + 10;
			// BitConverter uses the machine's byte order.
			BitConverter.GetBytes( ids[i / 4] ).CopyTo( b, offset + 2 * i );
		}
	}

	string Write( byte[] b, string ext = ".rep" )
	{
		// The form checks the extension, so passing ".txt" gives a replay it refuses.
		string path = Path.Combine( dir, Guid.NewGuid() + ext );
		File.WriteAllBytes( path, b );
		return path;
	}

	static readonly string[] Deck1P = { "「霊撃札」×4", "博麗アミュレット×4", "警醒陣×4", "霊符「夢想妙珠」×4", "神霊「夢想封印」×4" };
	static readonly string[] Deck2P = { "「マジックポーション」×4", "ウィッチレイライン×4", "グラウンドスターダスト×4", "恋符「マスタースパーク」×4", "魔砲「ファイナルスパーク」×4" };

	/// <summary>
	/// These are the values for an unchanged Replay(): version 210 as 非1.10, each deck as five
	/// lines of four copies, and 4500 frames as 1分15秒.
	/// </summary>
	static void AssertShown( Form1 form )
	{
		Assert.Equal( "非1.10", Label( form, "label_ver" ) );
		Assert.Equal( "vs PLAYER", Label( form, "label_mode" ) );
		Assert.Equal( "霊夢", Label( form, "label_chara1" ) );
		Assert.Equal( "魔理沙(色3)", Label( form, "label_chara2" ) );
		Assert.Equal( Deck1P, Deck( form, "textBox1" ) );
		Assert.Equal( Deck2P, Deck( form, "textBox2" ) );
		Assert.Equal( "博麗神社", Label( form, "label_stage" ) );
		Assert.Equal( "東方妖恋談", Label( form, "label_bgm" ) );
		Assert.Equal( "1分15秒", Label( form, "label_time" ) );
	}

	[Fact]
	public void StartShowsTheTitleWithVersionIconAndSizeFromTheIni()
	{
		Form1 form = Open();
		Assert.Equal( "Sokurep 1.01", form.Text );
		Assert.Equal( 16, form.Icon.Width );
		// These values are expected from the shipped ini, which Form1_Load reads.
		Assert.Equal( new Size( 443, 514 ), form.Size );
	}

	[Fact]
	public void OpeningAReplayShowsItsDetails()
	{
		Form1 form = Open();
		string path = Write( Replay() );
		// Held open for reading, as another program would hold it: the replay is still read.
		using( new FileStream( path, FileMode.Open, FileAccess.Read, FileShare.Read ) ) {
			Call( form, "repana_before", path );
		}
		Assert.Equal( path, Get<TextBox>( form, "textBox_path" ).Text );
		AssertShown( form );
	}

	[Fact]
	public void DroppingFilesReadsEachInOrder()
	{
		Form1 form = Open();
		DragEventArgs enter = new DragEventArgs( new DataObject( DataFormats.FileDrop, new string[0] ), 0, 0, 0, DragDropEffects.All, DragDropEffects.None );
		Call( form, "Form1_DragEnter", form, enter );
		// A file drop is accepted with every effect, even when it holds no files.
		Assert.Equal( DragDropEffects.All, enter.Effect );

		byte[] first = Replay();
		first[15] = 1;
		// The files are read in order: two replays, a 100-byte file refused as too small, then a
		// .txt refused by its extension; textBox_path still ends on the last file.
		string[] files = { Write( first ), Write( Replay() ), Write( new byte[100] ), Write( Replay(), ".txt" ) };
		Call( form, "Form1_DragDrop", form, new DragEventArgs( new DataObject( DataFormats.FileDrop, files ), 0, 0, 0, DragDropEffects.All, DragDropEffects.All ) );
		// The second replay's details stay, and the two errors gather after its deck.
		Assert.Equal( "霊夢", Label( form, "label_chara1" ) );
		Assert.Equal( files[3], Get<TextBox>( form, "textBox_path" ).Text );
		// Messages are appended with no line break, so they join the last deck line and the deck
		// stays five lines.
		Assert.Equal( "神霊「夢想封印」×4※ファイルサイズが小さいので読み込めません※ファイルの拡張子が.repではないので読み込みませんでした", Deck( form, "textBox1" )[4] );

		// Text is not a file drop and changes nothing.
		Call( form, "Form1_DragDrop", form, new DragEventArgs( new DataObject( DataFormats.Text, "x" ), 0, 0, 0, DragDropEffects.All, DragDropEffects.All ) );
		Assert.Equal( files[3], Get<TextBox>( form, "textBox_path" ).Text );
		Assert.Equal( 5, Deck( form, "textBox1" ).Length );
	}

	[Fact]
	public void DeckStyleRedrawsFromTheDecksAlreadyRead()
	{
		Form1 form = Open();
		string path = Write( Replay() );
		Call( form, "repana_before", path );
		// The file is deleted before the style changes, so the redraw has to use the decks kept
		// from the read.
		File.Delete( path );

		// Setting Checked raises the button's handler, which rewrites both boxes with one line per
		// copy: 5 ids x 4 copies = 20 lines.
		Get<RadioButton>( form, "radio_deck_20line" ).Checked = true;
		string[] lines = Deck( form, "textBox1" );
		Assert.Equal( 20, lines.Length );
		Assert.Equal( new[] { "「霊撃札」", "「霊撃札」", "「霊撃札」", "「霊撃札」", "博麗アミュレット" }, new ArraySegment<string>( lines, 0, 5 ) );
		Assert.Equal( 20, Deck( form, "textBox2" ).Length );

		Get<RadioButton>( form, "radio_deck_normal" ).Checked = true;
		Assert.Equal( Deck1P, Deck( form, "textBox1" ) );
		Assert.Equal( Deck2P, Deck( form, "textBox2" ) );
	}

	[Fact]
	public void AlwaysOnTopFollowsTheCheckbox()
	{
		Form1 form = Open();
		CheckBox topmost = Get<CheckBox>( form, "checkBox_topmost" );
		topmost.Checked = true;
		Assert.True( form.TopMost );
		topmost.Checked = false;
		Assert.False( form.TopMost );
	}

	[Fact]
	public void ResizeGivesEachPlayerHalfTheWidthLessFive()
	{
		Form1 form = Open();
		// 601 / 2 = 300.5 rounds to the even 300.
		form.Size = new Size( 601, 500 );
		// 300 less five gives 295 for each group box.
		Assert.Equal( 295, Get<GroupBox>( form, "groupBox1" ).Width );
		Assert.Equal( 295, Get<GroupBox>( form, "groupBox2" ).Width );
	}

	[Fact]
	public void ClosingWritesTheIniThatTheNextStartReads()
	{
		Form1 form = Open();
		form.Size = new Size( 500, 400 );
		Get<RadioButton>( form, "radio_deck_20line" ).Checked = true;
		Get<CheckBox>( form, "checkBox_topmost" ).Checked = true;
		// Opening a replay from dir makes dir the folder saved as RepDir_Last.
		Call( form, "repana_before", Write( Replay() ) );
		form.Close();
		// The ini holds exactly these six lines in this order; DeckDispType=1 stands for the
		// 20-line style and TopMost=1 for the checked box.
		Assert.Equal( new[] { "FormWidth=500", "FormHeight=400", "DeckDispType=1", "FormMaximized=0", "TopMost=1", "RepDir_Last=" + dir }, File.ReadAllLines( ini ) );

		Form1 next = Open();
		Assert.Equal( new Size( 500, 400 ), next.Size );
		Assert.True( Get<RadioButton>( next, "radio_deck_20line" ).Checked );
		Assert.True( next.TopMost );
		Assert.True( Get<CheckBox>( next, "checkBox_topmost" ).Checked );
		// The saved folder is where the open dialog starts.
		Assert.Equal( dir, Get<OpenFileDialog>( next, "openFileDialog1" ).InitialDirectory );
		// No replay was opened this time, so the folder read at start is written again.
		next.Close();
		Assert.Equal( new[] { "FormWidth=500", "FormHeight=400", "DeckDispType=1", "FormMaximized=0", "TopMost=1", "RepDir_Last=" + dir }, File.ReadAllLines( ini ) );
	}

	[Fact]
	public void ReplaysThatAreNotReadLeaveAMessage()
	{
		Form1 form = Open();
		// A 123-byte file is too small to read, so only the size message is written.
		Call( form, "repana_before", Write( new byte[123] ) );
		Assert.Equal( "※ファイルサイズが小さいので読み込めません", Get<TextBox>( form, "textBox1" ).Text );
		// Messages are appended, so the box is emptied before the next check.
		Get<TextBox>( form, "textBox1" ).Text = "";
		Call( form, "repana_before", Write( Replay(), ".txt" ) );
		Assert.Equal( "※ファイルの拡張子が.repではないので読み込みませんでした", Get<TextBox>( form, "textBox1" ).Text );
		// After a refused file the version label holds three full-width spaces instead of a
		// version.
		Assert.Equal( "　　　", Label( form, "label_ver" ) );
	}

	[Fact]
	public void StoryModeShowsThe1PSideOnly()
	{
		Form1 form = Open();
		byte[] b = Replay();
		// Mode 0 gives Story: a message replaces the 2P deck, and the 2P name and the time show
		// three spaces.
		b[8] = 0;
		Call( form, "repana_before", Write( b ) );
		Assert.Equal( "Story", Label( form, "label_mode" ) );
		Assert.Equal( Deck1P, Deck( form, "textBox1" ) );
		Assert.StartsWith( "※ストーリーモードのリプレイでは", Get<TextBox>( form, "textBox2" ).Text );
		Assert.Equal( "   ", Label( form, "label_chara2" ) );
		Assert.Equal( "   ", Label( form, "label_time" ) );
	}

	[Fact]
	public void UnknownVersionStageAndMusicShowTheirNumbers()
	{
		Form1 form = Open();
		byte[] b = Replay();
		// Both bytes are written; 150 and 250 are unknown versions, shown as 緋？ and 非？ with their
		// number.
		BitConverter.GetBytes( ( short )150 ).CopyTo( b, 0 );
		b[113] = 99;
		b[114] = 98;
		Call( form, "repana_before", Write( b ) );
		Assert.Equal( "不明。緋？(150)", Label( form, "label_ver" ) );
		Assert.Equal( "不明(id:99)", Label( form, "label_stage" ) );
		Assert.Equal( "不明(id:98)", Label( form, "label_bgm" ) );

		BitConverter.GetBytes( ( short )250 ).CopyTo( b, 0 );
		Call( form, "repana_before", Write( b ) );
		Assert.Equal( "不明。非？(250)", Label( form, "label_ver" ) );
	}

	[Fact]
	public void TheOlderGameNamesSystemCardsFromItsOwnTable()
	{
		Form1 form = Open();
		byte[] b = Replay();
		// Under version 104 id 100, the first card of both decks, gets a different name on each
		// side, while id 101 keeps the name it has under 210.
		b[0] = 104;
		Call( form, "repana_before", Write( b ) );
		Assert.Equal( "緋1.04または緋1.05", Label( form, "label_ver" ) );
		Assert.Equal( "「気質発現」×4", Deck( form, "textBox1" )[0] );
		Assert.Equal( "「霊撃」×4", Deck( form, "textBox2" )[0] );
		Assert.Equal( "博麗アミュレット×4", Deck( form, "textBox1" )[1] );
	}

	[Fact]
	public void VsComCountsTwiceTheFramesAndShortMatchesShowSecondsOnly()
	{
		Form1 form = Open();
		byte[] b = Replay();
		// Mode 2 doubles the count: 4500 frames x 2 = 9000, or 150 seconds, shown as 2分30秒.
		b[8] = 2;
		Call( form, "repana_before", Write( b ) );
		Assert.Equal( "2分30秒", Label( form, "label_time" ) );

		// A length of 7321 gives (7321 - 121) x 0.25 = 1800 frames, 30 seconds, so the minutes
		// part is left out.
		Call( form, "repana_before", Write( Replay( 121 + 4 * 60 * 30 ) ) );
		Assert.Equal( "30秒", Label( form, "label_time" ) );
	}
}
