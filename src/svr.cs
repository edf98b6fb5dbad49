/*
 * Runs a two-party chat window that sends each character of a message as a long bit pattern taken
 * from a table loaded from file, and maps each received pattern back to a table entry by counting
 * agreeing bits. The user picks a polarity, which fixes which of two ports is sent to and which is
 * listened on, so a + peer and a - peer pair up. A background thread then accepts one
 * length-prefixed message per connection, decodes it, and shows it or acts on a command word.
 * Sending flips random bits across the table after each character, and receiving replaces the
 * matched entry with the received bits, so both tables change during the dialog and each side
 * saves its table back on close. The PABCSystem part supplies console reading with one character
 * of lookahead and a text-file handle.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Numerics;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
namespace RelicMain{
public class Program
{
[STAThread]
public static void Main()
{
// Order matters: InitGlobals creates the controls and maps that RunForm configures, and RunForm
// returns only when Application.Run ends with the window closed, so the last call runs after the
// dialog is over.
InitRuntime();//(4)Запуск всех четырех алгоритмов
InitGlobals();
RunForm();
PABCSystem_implementation______.PABCSystem_implementation______.ai();
}

/// <summary>
/// One BitArray per entry, each LENGTH_OF_SYMBOL bits long; the array is created only by
/// LoadAlphabet, so sending or receiving needs an alphabet loaded first.
/// </summary>
public static BitArray[] alphabet;
/// <summary>
/// Maps a character to its alphabet index in dictionary-file order; revdict holds the same pairs
/// reversed.
/// </summary>
public static Dictionary<char,int> dict;
public static Dictionary<int,char> revdict;
public static string fileName;
/// <summary>
/// Bits per symbol; code divides it by 8 for byte offsets, so the default 1000 gives 125 bytes per
/// character.
/// </summary>
public static int LENGTH_OF_SYMBOL;
public static int LENGTH_OF_ALPHABET;
public static int sendPort;
public static int listenPort;
/// <summary>
/// Flips Count bits, each at a random entry and bit; a bit hit twice flips back. byteArray passes
/// LENGTH_OF_SYMBOL/3, which is 333 flips per sent character with 1000-bit symbols.
/// </summary>
public static void randmutations(int Count)
{int Bit , Entry , i;
for (i = 1; i <= Count; i++)
{
Entry=PABCSystem.PABCSystem.Random(LENGTH_OF_ALPHABET);
Bit=PABCSystem.PABCSystem.Random(LENGTH_OF_SYMBOL);
alphabet[Entry][Bit] = !alphabet[Entry][Bit];
}
}

/// <summary>
/// Counts, for each entry, how many of its bits agree with symbol, so with 1000-bit symbols each
/// count lies in 0..1000. The counts go to IndexMax, and its result is the entry index used for
/// decoding.
/// </summary>
public static int theSamestLiter(BitArray symbol)
{uint[] matches = new uint[LENGTH_OF_ALPHABET];
int el;
for (el = 0; el < LENGTH_OF_ALPHABET; el++)
{
for(int id = 0; id < LENGTH_OF_SYMBOL; id++)
if (symbol.Get(id) == alphabet[el].Get(id))
matches[el] += 1;
}
 return PABCSystem_implementation______.PABCSystem_implementation______.IndexMax(matches, 0);
}

/// <summary>
/// Encodes s as consecutive blocks of LENGTH_OF_SYMBOL/8 bytes, one per character, each copied from
/// that character's current entry, then appends random bytes. Every character of s must be a dict
/// key; SendMessage strips the others first.
/// </summary>
public static byte[] byteArray(string s)
{byte[] result;
BitArray tmp;
int i;
// The padding length is a random count below one symbol's byte length, so uncypher never decodes
// it: three characters give 375 bytes plus 0 to 124 random ones.
int size = s.Length*LENGTH_OF_SYMBOL/8+PABCSystem.PABCSystem.Random(LENGTH_OF_SYMBOL/8);
result = new byte[size];
int id;
for (id = 0; id < s.Length; id++)
{
tmp = alphabet[dict[s[id]]];
// CopyTo takes a byte index, so block id starts at id*125. The bits are copied before
// randmutations runs, so the block carries the entry as it was before this character's flips.
tmp.CopyTo(result,id*LENGTH_OF_SYMBOL/8);
randmutations(LENGTH_OF_SYMBOL/3);
}
for (i = s.Length*LENGTH_OF_SYMBOL/8; i < result.Length; i++)
result[i] = (byte)PABCSystem.PABCSystem.Random(256);
 return result;
}

/// <summary>
/// Cuts t into whole chunks of LENGTH_OF_SYMBOL/8 bytes from the start and decodes each to one
/// character. A shorter tail is skipped, so 499 bytes decode to three characters taken from the
/// first 375.
/// </summary>
public static string uncypher(byte[] t)
{string result = "";
ulong i = 0U;
while (i + (uint)(LENGTH_OF_SYMBOL / 8) <= (uint)t.Length)
{
BitArray pattern = new BitArray(PABCSystem_implementation______.PABCSystem_implementation______.SystemSlice(t,0,(int)i,(int)(i + (uint)(LENGTH_OF_SYMBOL / 8))));
int index = theSamestLiter(pattern);
// The receiver adopts the received bits as the new entry, so its table follows the sender's flips.
// revdict needs a key for every index that can win here, or its indexer throws.
alphabet[index] = pattern;
result += revdict[index].ToString();
i += (uint)(LENGTH_OF_SYMBOL / 8);
}
 return result;
}

public static void RunServer(Action<string> OnProcessCommand)
{
// A new listener is started for each message and stopped once it has accepted, so each
// connection carries exactly one message, and a sender that comes before the next start is
// refused and told so.
TcpListener svr = new TcpListener(IPAddress.IPv6Any, listenPort);
svr.Start();
TcpClient clnt = svr.AcceptTcpClient();
svr.Stop();
NetworkStream stream = clnt.GetStream();
BinaryReader reader = new BinaryReader(stream);
ulong length = ulong.MaxValue;
try
{
length = (ulong)reader.ReadInt64();
}
catch (IOException )
{}
// A negative length read as Int64 becomes a huge ulong, and a peer that closes before the whole
// length arrives leaves ulong.MaxValue, so this check rejects both together with lengths above
// int.MaxValue.
if (length > int.MaxValue)
{
reader.Close();
stream.Close();
clnt.Close();
return;
}
MemoryStream received = new MemoryStream();
long left = (long)length;
// Reads in blocks of at most 65536 bytes. ReadBytes returns an empty array at end of stream, so a
// peer that sends fewer bytes than announced ends the loop and the shorter data is still decoded.
while (left > 0)
{
byte[] part = reader.ReadBytes((int)Math.Min(left, 65536L));
if (part.Length == 0)
break;
received.Write(part, 0, part.Length);
left -= part.Length;
}
reader.Close();
stream.Close();
clnt.Close();
OnProcessCommand(uncypher(received.ToArray()));
}

public static void ProcessCommand(string info)
{
// Commands must match the decoded text exactly. The sleeps run on the listener thread and delay
// the next accept; the text box is changed on the window's own thread.
if (info == "ENDEXITSTOP")
{
theirtextbox.Invoke(new Action(() => theirtextbox.Text = "Диалог закончен, сейчас произойдёт завершение работы программы"));
PABCSystem.PABCSystem.Sleep(1000);
PABCSystem.PABCSystem.Halt();
}
else
if (info == "CLRSCR")
{
theirtextbox.Invoke(new Action(() => theirtextbox.Text = "Через 2 сек экран сейчас будет очищен"));
PABCSystem.PABCSystem.Sleep(2000);
theirtextbox.Invoke(new Action(() => theirtextbox.Text = ""));
}
else
{
theirtextbox.Invoke(new Action(() => theirtextbox.Text = info));
}
}

/// <summary>
/// Click handler on the window thread. It drops characters with no dict entry, encodes the rest,
/// and sends an Int64 length and then the bytes on one connection, the order RunServer reads. With
/// an empty dict the whole text is dropped and only padding is sent, which decodes to an empty
/// string.
/// </summary>
public static void SendMessage(object Sender,EventArgs Args)
{byte[] bytes;
string text = mytextbox.Text;
int i=0;
// A deletion does not advance i, so the character that moves into position i is checked next.
do
{
if (i>=text.Length)
break;
if (!dict.ContainsKey(text[i]))
PABCSystem.PABCSystem.Delete(ref text,i,1);
else
i++;
}
while (true);
try{
// IPv6.Text is the peer's host name or address; a failed connection raises SocketException,
// handled below.
TcpClient cl = new TcpClient(IPv6.Text, sendPort);
NetworkStream stream = cl.GetStream();
BinaryWriter writer = new BinaryWriter(stream);
bytes = byteArray(text);
writer.Write(bytes.LongLength);
writer.Write(bytes);
writer.Flush();
stream.Close();
cl.Close();
}
catch (SocketException )
{theirtextbox.Text="[ИЗВИНИТЕ, ЧТО-ТО НЕ ТАК СО СВЯЗЬЮ С СОБЕСЕДНИКОМ]";}
}

/// <summary>
/// Writes the alphabet count, the symbol length, then the packed bits one byte at a time, the order
/// LoadAlphabet reads back; 168 entries of 1000 bits are 21000 bytes after the header.
/// </summary>
public static void saveAlphabet(string fileName)
{PABCSystem.BinaryFile bf = default(PABCSystem.BinaryFile);
PABCSystem.PABCSystem.BinaryFileInit(ref bf);
PABCSystem.PABCSystem.Rewrite(bf,fileName);
object[] header = new object[2];
header[0] = LENGTH_OF_ALPHABET;
header[1] = LENGTH_OF_SYMBOL;
PABCSystem.PABCSystem.Write(bf,header);
byte[] packed = new byte[LENGTH_OF_ALPHABET*LENGTH_OF_SYMBOL/8];
int id;
for (id = 0; id < alphabet.Length; id++)
alphabet[id].CopyTo(packed,id*LENGTH_OF_SYMBOL/8);
int i;
for (i = 0; i < packed.Length; i++)
PABCSystem.PABCSystem.Write(bf,new object[] { packed[i] });
PABCSystem.PABCSystem.Close(bf);
}

/// <summary>
/// Runs when the window closes. Clearing isRunning stops ListenLoop only after its current
/// RunServer returns. The alphabet, changed by sending and receiving, is written back to the file
/// it came from.
/// </summary>
public static void StopProgram(object Sender,EventArgs Args)
{isRunning = false;
if (PABCSystem.PABCSystem.FileExists(fileName))
saveAlphabet(fileName);
}

/// <summary>
/// Serves one message per RunServer call and checks isRunning between calls.
/// </summary>
public static void ListenLoop()
{
do
{
if (!(isRunning))
break;
RunServer(ProcessCommand);
}
while (true);
}

public static void ListenNow(object Sender,EventArgs Args)
{
// Disabled so that only one listener thread binds listenPort.
слушатьКнопка.Enabled = false;
Thread t = new Thread(ListenLoop);
// A background thread does not keep the process alive, so it ends with the program even while
// blocked in accept.
t.IsBackground = true;
t.Start();
}

/// <summary>
/// Both polarity buttons share this handler; the sender picks the port pair, then the chat controls
/// replace the polarity choice.
/// </summary>
public static void Ports(object Sender,EventArgs Args)
{
if (Sender == кнопкаПлюс)
{
sendPort = 13999;
listenPort = 14000;
}
else
{
sendPort = 14000;
listenPort = 13999;
}
mytextbox.Visible = true;
theirtextbox.Visible = true;
sendbutton.Visible = true;
IPv6.Visible = true;
слушатьКнопка.Visible = true;
подпись.Visible = true;
кнопкаОткрытьСловарь.Visible = true;
кнопкаОткрытьАлфавит.Visible = true;
кнопкаПлюс.Visible = false;
кнопкаМинус.Visible = false;
подписьВхода.Visible = false;
}
/// <summary>
/// Gives each character read the next index from 0, so its position in the file is its alphabet
/// entry. Pairs are added to the existing maps, so a character seen twice, in the file or in an
/// earlier load, makes Dictionary.Add throw ArgumentException. A missing file leaves both maps
/// unchanged.
/// </summary>
public static void LoadDict(string fileName)
{PABCSystem.Text f = default(PABCSystem.Text);
PABCSystem.PABCSystem.TextFileInit(ref f);
char symbol = default(char);
int i = 0;
if (PABCSystem.PABCSystem.FileExists(fileName))
{
PABCSystem.PABCSystem.Reset(f,fileName);
do
{
if (f.Eof())
break;
PABCSystem.PABCSystem.Read(f,ref symbol);
dict.Add(symbol,i);
revdict.Add(i,symbol);
i += 1;
}
while (true);
PABCSystem.PABCSystem.Close(f);
}
}

/// <summary>
/// Replaces both sizes with the stored ones, then reads alphabet_size groups of LENGTH_OF_SYMBOL/8
/// bytes and turns each group into a BitArray of eight bits per byte. A missing file leaves the
/// current table and sizes as they were.
/// </summary>
public static void LoadAlphabet(string fileName)
{PABCSystem.BinaryFile bf = default(PABCSystem.BinaryFile);
PABCSystem.PABCSystem.BinaryFileInit(ref bf);
if (PABCSystem.PABCSystem.FileExists(fileName))
{
int alphabet_size;
int word_size;
PABCSystem.PABCSystem.Assign(bf,fileName);
PABCSystem.PABCSystem.Reset(bf);
alphabet_size = (int)PABCSystem.PABCSystem.BinaryFileRead(ref bf,typeof(int));
word_size = (int)PABCSystem.PABCSystem.BinaryFileRead(ref bf,typeof(int));
LENGTH_OF_ALPHABET = alphabet_size;
LENGTH_OF_SYMBOL = word_size;
// From here word_size counts bytes: 1000 bits give 125.
word_size = word_size/8;
byte[][] alph = new byte[alphabet_size][];
int i;
for (i = 0; i < alphabet_size; i++)
alph[i] = new byte[word_size];
alphabet = new BitArray[alphabet_size];
for (i = 0; i < alphabet_size; i++)
{
int j;
for (j = 0; j < word_size; j++)
alph[i][j] = (byte)PABCSystem.PABCSystem.BinaryFileRead(ref bf,typeof(byte));
}
int k;
for (k = 0; k < alphabet_size; k++)
alphabet[k] = new BitArray(alph[k]);
PABCSystem.PABCSystem.Close(bf);
}
}

/// <summary>
/// The dialog result is not checked; LoadAlphabet's FileExists test is what skips a name that is
/// not an existing file.
/// </summary>
public static void openAlphabet(object Sender,EventArgs Args)
{диалогАлфавита.ShowDialog();
 fileName = диалогАлфавита.FileName;
 LoadAlphabet(диалогАлфавита.FileName);
}

public static void openDictionary(object Sender,EventArgs Args)
{диалогСловаря.ShowDialog();
LoadDict(диалогСловаря.FileName);
}
public static Form mainform;
public static RichTextBox mytextbox;
public static RichTextBox theirtextbox;
public static Button sendbutton;
public static TextBox IPv6;
public static Button слушатьКнопка;
public static Label подпись;
public static Button кнопкаПлюс;
public static Button кнопкаМинус;
public static Label подписьВхода;
public static Button кнопкаОткрытьСловарь;
public static Button кнопкаОткрытьАлфавит;
public static OpenFileDialog диалогАлфавита;
public static OpenFileDialog диалогСловаря;
/// <summary>
/// Lays out the controls and hides the chat controls until a polarity is chosen. It wires the
/// handlers and empties both maps, which LoadDict only adds to, then blocks in Application.Run
/// until the window closes.
/// </summary>
public static void RunForm()
{кнопкаОткрытьАлфавит.Visible = false;
mytextbox.Visible = false;
theirtextbox.Visible = false;
sendbutton.Visible = false;
IPv6.Visible = false;
слушатьКнопка.Visible = false;
подпись.Visible = false;
кнопкаОткрытьСловарь.Visible = false;
подписьВхода.Text = "Беседовать между собой могут только + и -.";
подписьВхода.Left = 300;
подписьВхода.Top = 12;
подписьВхода.Width = 300;
подписьВхода.Parent = mainform;
кнопкаПлюс.Text = "Полярность \"+\"";
кнопкаПлюс.Left = 10;
кнопкаПлюс.Top = 50;
кнопкаПлюс.Height = 400;
кнопкаПлюс.Width = 400;
кнопкаМинус.Text = "Полярность \"-\"";
кнопкаМинус.Left = 450;
кнопкаМинус.Top = 50;
кнопкаМинус.Height = 400;
кнопкаМинус.Width = 400;
кнопкаОткрытьСловарь.Left = 650;
кнопкаОткрытьСловарь.Height = 20;
кнопкаОткрытьАлфавит.Left = 725;
кнопкаОткрытьАлфавит.Height = 20;
кнопкаОткрытьСловарь.Text = "Словарь";
кнопкаОткрытьАлфавит.Text = "Алфавит";
кнопкаОткрытьСловарь.Parent = mainform;
кнопкаОткрытьАлфавит.Parent = mainform;
кнопкаПлюс.Parent = mainform;
кнопкаМинус.Parent = mainform;
подпись.Top = 220;
подпись.Width = 100;
подпись.Height = 40;
подпись.Text = "последнее сообщение собеседника:";
mainform.Text = "Реликвия";
sendbutton.Text = "Отправить!";
mainform.Height = 550;
mainform.Width = 890;
mytextbox.Height = 165;
mytextbox.Width = 873;
mytextbox.Top = 20;
theirtextbox.Height = 165;
theirtextbox.Width = 873;
theirtextbox.Top = 260;
sendbutton.Height = 48;
sendbutton.Width = 78;
sendbutton.Top = 185;
sendbutton.Left = 630;
IPv6.Parent = mainform;
подпись.Parent = mainform;
IPv6.Width = 250;
слушатьКнопка.Height = 20;
слушатьКнопка.Text = "Слушать в Интернет!";
слушатьКнопка.Width = 150;
слушатьКнопка.Left = 500;
слушатьКнопка.Parent = mainform;
mytextbox.Parent = mainform;
theirtextbox.Parent = mainform;
sendbutton.Parent = mainform;
sendbutton.Click += new EventHandler(SendMessage);
слушатьКнопка.Click += new EventHandler(ListenNow);
кнопкаОткрытьАлфавит.Click += new EventHandler(openAlphabet);
кнопкаОткрытьСловарь.Click += new EventHandler(openDictionary);
dict.Clear();
revdict.Clear();
кнопкаПлюс.Click += new EventHandler(Ports);
кнопкаМинус.Click += new EventHandler(Ports);
mainform.Closed += new EventHandler(StopProgram);
Application.Run(mainform);
}
public static bool isRunning;
public static bool isInitialized;
/// <summary>
/// isRunning and isInitialized are shared flags; isInitialized makes every call after the first do
/// nothing.
/// </summary>
public static void InitRuntime(){if (!isInitialized) { isInitialized = true;
PABCSystem.PABCSystem.IsConsoleApplication = false;
PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
PABCSystem_implementation______.PABCSystem_implementation______.ah();
PABCExtensions_implementation______.PABCExtensions_implementation______.aj();
}}public static void InitGlobals(){dict = new Dictionary<char,int>();
revdict = new Dictionary<int,char>();
fileName = "";
// Defaults used until an alphabet file supplies its own sizes.
LENGTH_OF_SYMBOL = 1000;
LENGTH_OF_ALPHABET = 168;
mainform = new Form();
mytextbox = new RichTextBox();
theirtextbox = new RichTextBox();
sendbutton = new Button();
IPv6 = new TextBox();
слушатьКнопка = new Button();
подпись = new Label();
кнопкаПлюс = new Button();
кнопкаМинус = new Button();
подписьВхода = new Label();
кнопкаОткрытьСловарь = new Button();
кнопкаОткрытьАлфавит = new Button();
диалогАлфавита = new OpenFileDialog();
диалогСловаря = new OpenFileDialog();
isRunning = true;
}

}
}
#region PABC.NET code
namespace PABCSystem {
using System; using System.Text;

/// <summary>
/// Console input with one character of lookahead. state 1 means sym holds a character that peek
/// already took from Console.Read, and read_symbol returns it before reading anew. Each console
/// access first allocates a console if console_alloc is unset.
/// </summary>
public class IOStandardSystem: IOSystem
{
internal int state;
internal int sym;
public void InitFields()
{
state = 0;
}

public IOStandardSystem()
{
InitFields();
}

/// <summary>
/// Repeated peeks return the same held character without reading more.
/// </summary>
public virtual int peek()
{
int Result = default(int);
if (!PABCSystem_implementation______.PABCSystem_implementation______.console_alloc)
PABCSystem_implementation______.PABCSystem_implementation______.AllocConsole();
if (state == 1)
Result=sym;
else
{
state=1;
sym=Console.Read();
Result=sym;
}
return Result;
}

public virtual char read_symbol()
{
char read_symbol = '\0';
if (!PABCSystem_implementation______.PABCSystem_implementation______.console_alloc)
PABCSystem_implementation______.PABCSystem_implementation______.AllocConsole();
if (state == 1)
{
state=0;
read_symbol=(char)(sym);
sym=-1;
}
else
read_symbol=(char)(Console.Read());
return read_symbol;
}

public virtual void read(ref int x)
{
x=Convert.ToInt32((PABCSystem_implementation______.PABCSystem_implementation______.read_lexem()));
}

public virtual void read(ref double x)
{
x=Convert.ToDouble((PABCSystem_implementation______.PABCSystem_implementation______.read_lexem()),PABCSystem_implementation______.PABCSystem_implementation______.nfi);
}

public virtual void read(ref char x)
{
x=PABCSystem.CurrentIOSystem.read_symbol();
}

public virtual void read(ref string x)
{
if (PABCSystem_implementation______.PABCSystem_implementation______.IsWDE())
{
StringBuilder sb = new StringBuilder();
char c = read_symbol();
if ((c!='\r' && c!='\n'))
sb.Append(c);
do
{
if ((c=='\r' || c=='\n'))
break;
c=read_symbol();
sb.Append(c);
c=(char)(peek());
}
while (true);
x=sb.ToString();
}
else
{
// Here a leading break is only peeked, so an empty line gives an empty string and the break stays
// pending for the next read.
StringBuilder sb = new StringBuilder();
char c = (char)(peek());
do
{
if ((c=='\r' || c=='\n'))
break;
c=read_symbol();
if ((c!='\r' && c!='\n'))
sb.Append(c);
c=(char)(peek());
}
while (true);
x=sb.ToString();
}
}

public virtual void read(ref byte x)
{
x=Convert.ToByte((PABCSystem_implementation______.PABCSystem_implementation______.read_lexem()));
}

public virtual void read(ref sbyte x)
{
x=Convert.ToSByte((PABCSystem_implementation______.PABCSystem_implementation______.read_lexem()));
}

public virtual void read(ref short x)
{
x=Convert.ToInt16((PABCSystem_implementation______.PABCSystem_implementation______.read_lexem()));
}

public virtual void read(ref ushort x)
{
x=Convert.ToUInt16((PABCSystem_implementation______.PABCSystem_implementation______.read_lexem()));
}

public virtual void read(ref uint x)
{
x=Convert.ToUInt32((PABCSystem_implementation______.PABCSystem_implementation______.read_lexem()));
}

public virtual void read(ref long x)
{
x=Convert.ToInt64((PABCSystem_implementation______.PABCSystem_implementation______.read_lexem()));
}

public virtual void read(ref ulong x)
{
x=Convert.ToUInt64((PABCSystem_implementation______.PABCSystem_implementation______.read_lexem()));
}

public virtual void read(ref float x)
{
x=Convert.ToSingle((PABCSystem_implementation______.PABCSystem_implementation______.read_lexem()),PABCSystem_implementation______.PABCSystem_implementation______.nfi);
}

public virtual void read(ref bool x)
{
// Lower-cases before comparing, so True and FALSE are accepted; any other word throws
// FormatException.
string s = PABCSystem_implementation______.PABCSystem_implementation______.read_lexem().ToLower();
if (s == "true")
x=true;
else
if (s == "false")
x=false;
else
throw new System.FormatException("Входная строка имела неверный формат");
}

public virtual void readln()
{
do
{
char c_ = PABCSystem.CurrentIOSystem.read_symbol();
if ((c_=='\n' || c_=='\uffff'))
break;
}
while (true);
}

public virtual void write(object obj)
{
if (!PABCSystem_implementation______.PABCSystem_implementation______.console_alloc)
PABCSystem_implementation______.PABCSystem_implementation______.AllocConsole();
Console.Write(PABCSystem_implementation______.PABCSystem_implementation______.StructuredObjectToString(obj,0));
}

public virtual unsafe void write(void* p)
{
write(PABCSystem.PointerToString((p)));
}

public virtual void writeln()
{
if (!PABCSystem_implementation______.PABCSystem_implementation______.console_alloc)
PABCSystem_implementation______.PABCSystem_implementation______.AllocConsole();
Console.WriteLine();
System.Diagnostics.Debug.WriteLine("");
}

static IOStandardSystem()
{
}
}
/// <summary>
/// Holds the file info, writer and reader of a text-file handle; Eof defers to PABCSystem.Eof for
/// this handle.
/// </summary>
public sealed class Text
{
internal System.IO.FileInfo fi;
internal System.IO.StreamWriter sw;
internal System.IO.StreamReader sr;
public void InitFields()
{
}

public Text()
{
InitFields();
}

public bool Eof()
{
return PABCSystem.Eof(this);
}
static Text()
{
}
}
}
#endregion
