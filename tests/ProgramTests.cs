using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RelicMain;
using Xunit;
// Program's state is static: the tests sit in one class, so xunit runs them one at a time.
public class ProgramTests
{
string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

public ProgramTests()
{
Directory.CreateDirectory(dir);
Program.InitRuntime();
Program.InitGlobals();
}

// The child process of EndCommandHaltsTheProgram: ProcessCommand must end it before Main returns 1.
public static int Main()
{
Program.InitRuntime();
Program.InitGlobals();
Program.theirtextbox.CreateControl();
Program.ProcessCommand("ENDEXITSTOP");
return 1;
}

// Answers the next file dialog with path, as a user who picks it and presses Open.
static void Pick(OpenFileDialog d, string path)
{
d.FileName = path;
EventHandler open = null;
open = (s, e) =>
{
Application.Idle -= open;
Application.OpenForms[Application.OpenForms.Count - 1].AcceptButton.PerformClick();
};
Application.Idle += open;
}

string Copy(string name)
{
string path = Path.Combine(dir, name);
File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), path);
return path;
}

// Opens copies of the sample dictionary and alphabet with the two buttons' handlers.
string OpenSamples()
{
Pick(Program.диалогСловаря, Copy("dictionary.txt"));
Program.openDictionary(Program.кнопкаОткрытьСловарь, EventArgs.Empty);
string alphabet = Copy("alphabet.bin");
Pick(Program.диалогАлфавита, alphabet);
Program.openAlphabet(Program.кнопкаОткрытьАлфавит, EventArgs.Empty);
return alphabet;
}

// Runs the test thread's window messages while it waits, as the program's own loop does.
static void WaitForTheirText(string text)
{
for (int i = 0; i < 100 && Program.theirtextbox.Text != text; i++)
{
Application.DoEvents();
Thread.Sleep(100);
}
Assert.Equal(text, Program.theirtextbox.Text);
}

// Connects to this program's listener, retrying while it restarts.
static TcpClient ConnectToListener()
{
for (int i = 0; ; i++)
try
{
return new TcpClient("::1", Program.listenPort);
}
catch (SocketException) when (i < 50)
{
Thread.Sleep(100);
}
}

// Sends one message to this program's listener as SendMessage does.
static void SendToListener(string text)
{
byte[] bytes = Program.byteArray(text);
using (TcpClient c = ConnectToListener())
{
BinaryWriter w = new BinaryWriter(c.GetStream());
w.Write(bytes.LongLength);
w.Write(bytes);
w.Flush();
}
}

[Fact]
public void StartShowsPolarityChoiceAndClosing()
{
string caption = null;
bool chatHidden = false, chatShown = false;
Program.mainform.Shown += (s, e) =>
{
caption = Program.mainform.Text;
chatHidden = Program.кнопкаПлюс.Visible && Program.кнопкаМинус.Visible && !Program.mytextbox.Visible;
Program.кнопкаПлюс.PerformClick();
chatShown = Program.mytextbox.Visible && !Program.кнопкаПлюс.Visible;
Program.mainform.Close();
};
Program.RunForm();
Assert.Equal("Реликвия", caption);
Assert.True(chatHidden);
Assert.True(chatShown);
Assert.False(Program.isRunning);
}

[Fact]
public void PolarityCrossesThePorts()
{
Program.Ports(Program.кнопкаПлюс, EventArgs.Empty);
Assert.Equal(13999, Program.sendPort);
Assert.Equal(14000, Program.listenPort);
Program.Ports(Program.кнопкаМинус, EventArgs.Empty);
Assert.Equal(14000, Program.sendPort);
Assert.Equal(13999, Program.listenPort);
Assert.True(Program.sendbutton.Visible && Program.слушатьКнопка.Visible && Program.кнопкаОткрытьАлфавит.Visible);
Assert.False(Program.кнопкаПлюс.Visible || Program.кнопкаМинус.Visible || Program.подписьВхода.Visible);
}

[Fact]
public void DictionaryNumbersCharactersByPosition()
{
string path = Path.Combine(dir, "d.txt");
File.WriteAllText(path, "Жa \n", new UTF8Encoding(true));
Pick(Program.диалогСловаря, path);
Program.openDictionary(Program.кнопкаОткрытьСловарь, EventArgs.Empty);
Assert.Equal(4, Program.dict.Count);
Assert.Equal(0, Program.dict['Ж']);
Assert.Equal(3, Program.dict['\n']);
Assert.Equal('a', Program.revdict[1]);
}

[Fact]
public void AlphabetLoadsSizeLengthAndPatterns()
{
string path = Path.Combine(dir, "a.bin");
File.WriteAllBytes(path, new byte[] { 2, 0, 0, 0, 16, 0, 0, 0, 1, 0, 0, 0x80 });
Pick(Program.диалогАлфавита, path);
Program.openAlphabet(Program.кнопкаОткрытьАлфавит, EventArgs.Empty);
Assert.Equal(path, Program.fileName);
Assert.Equal(2, Program.LENGTH_OF_ALPHABET);
Assert.Equal(16, Program.LENGTH_OF_SYMBOL);
Assert.True(Program.alphabet[0][0] && Program.alphabet[1][15]);
Assert.False(Program.alphabet[0][1] || Program.alphabet[1][0]);
}

[Fact]
public void ListenShowsMessagesAndClearsOnCommand()
{
Program.Ports(Program.кнопкаПлюс, EventArgs.Empty);
OpenSamples();
Program.theirtextbox.CreateControl();
bool otherThread = false;
Program.theirtextbox.TextChanged += (s, e) => otherThread |= Program.theirtextbox.InvokeRequired;
Program.ListenNow(Program.слушатьКнопка, EventArgs.Empty);
Assert.False(Program.слушатьКнопка.Enabled);
// A peer that closes before the length must not end the program.
ConnectToListener().Close();
SendToListener("Привет, мир! Hello 42.");
WaitForTheirText("Привет, мир! Hello 42.");
SendToListener("CLRSCR");
WaitForTheirText("Через 2 сек экран сейчас будет очищен");
// A sender that comes while a message is handled is refused, not silently dropped.
Assert.Throws<SocketException>(() => new TcpClient("::1", Program.listenPort));
// Stops the loop after this message, which frees the port for the other tests.
Program.isRunning = false;
WaitForTheirText("");
Assert.False(otherThread);
}

[Fact]
public void EndCommandHaltsTheProgram()
{
Process child = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Relic.Tests.exe") + "\"") { UseShellExecute = false });
Assert.True(child.WaitForExit(60000));
Assert.Equal(0, child.ExitCode);
}

[Fact]
public void SendDropsUnknownCharactersAndReportsNoPeer()
{
Program.Ports(Program.кнопкаПлюс, EventArgs.Empty);
OpenSamples();
Program.IPv6.Text = "::1";
Program.mytextbox.Text = "Hi~~ мир~";
TcpListener peer = new TcpListener(IPAddress.IPv6Loopback, Program.sendPort);
peer.Start();
Program.SendMessage(Program.sendbutton, EventArgs.Empty);
using (TcpClient c = peer.AcceptTcpClient())
{
BinaryReader r = new BinaryReader(c.GetStream());
Assert.Equal("Hi мир", Program.uncypher(r.ReadBytes((int)r.ReadInt64())));
}
peer.Stop();
Program.SendMessage(Program.sendbutton, EventArgs.Empty);
Assert.Equal("[ИЗВИНИТЕ, ЧТО-ТО НЕ ТАК СО СВЯЗЬЮ С СОБЕСЕДНИКОМ]", Program.theirtextbox.Text);
}

[Fact]
public void CloseSavesTheMutatedAlphabetToItsFile()
{
string path = OpenSamples();
byte[] before = File.ReadAllBytes(path);
Program.byteArray("абв");
BitArray[] mutated = Program.alphabet;
Program.StopProgram(Program.mainform, EventArgs.Empty);
Assert.NotEqual(before, File.ReadAllBytes(path));
Program.LoadAlphabet(path);
for (int i = 0; i < mutated.Length; i++)
Assert.Equal(mutated[i], Program.alphabet[i]);
}

[Fact]
public void UncypherTakesTheNearestPatternAndDropsAShortTail()
{
OpenSamples();
BitArray b = new BitArray(Program.alphabet[Program.dict['b']]);
for (int i = 0; i < 300; i += 2)
b[i] = !b[i];
byte[] t = new byte[125 + 124];
b.CopyTo(t, 0);
Assert.Equal("b", Program.uncypher(t));
Assert.Equal(b, Program.alphabet[Program.dict['b']]);
}
}
