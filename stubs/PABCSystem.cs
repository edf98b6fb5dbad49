// Stand-in for the Pascal compiler's runtime library, which no registry serves: only the members
// that src/svr.cs calls, written from its callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
namespace PABCSystem
{
public interface IOSystem
{
int peek();
char read_symbol();
}

public class BinaryFile
{
internal string name;
internal BinaryReader r;
internal BinaryWriter w;
}

public static class PABCSystem
{
public static bool IsConsoleApplication;
public static Dictionary<string,string> __CONFIG__ = new Dictionary<string,string>();
public static IOSystem CurrentIOSystem;
static System.Random rnd = new System.Random();

public static int Random(int n)
{
return rnd.Next(n);
}

public static void Sleep(int ms)
{
Thread.Sleep(ms);
}

public static void Halt()
{
Environment.Exit(0);
}

public static void Delete(ref string s, int index, int count)
{
// This stub hands index to string.Remove as a 0-based position, whereas Pascal's Delete counts
// string positions from 1.
s = s.Remove(index, count);
}

public static bool FileExists(string name)
{
return File.Exists(name);
}

public static void TextFileInit(ref Text f)
{
f = new Text();
}

public static void Reset(Text f, string name)
{
f.sr = new StreamReader(name, Encoding.UTF8);
}

public static void Read(Text f, ref char c)
{
c = (char)f.sr.Read();
}

public static bool Eof(Text f)
{
return f.sr.Peek() == -1;
}

public static void Close(Text f)
{
f.sr.Close();
}

public static void BinaryFileInit(ref BinaryFile bf)
{
bf = new BinaryFile();
}

public static void Assign(BinaryFile bf, string name)
{
bf.name = name;
}

public static void Rewrite(BinaryFile bf, string name)
{
bf.name = name;
bf.w = new BinaryWriter(File.Create(name));
}

public static void Reset(BinaryFile bf)
{
bf.r = new BinaryReader(File.OpenRead(bf.name));
}

public static void Write(BinaryFile bf, object[] values)
{
foreach (object v in values)
if (v is int)
bf.w.Write((int)v);
else
bf.w.Write((byte)v);
}

public static object BinaryFileRead(ref BinaryFile bf, Type t)
{
if (t == typeof(int))
return bf.r.ReadInt32();
return bf.r.ReadByte();
}

public static void Close(BinaryFile bf)
{
if (bf.w != null)
bf.w.Close();
if (bf.r != null)
bf.r.Close();
}

public static unsafe string PointerToString(void* p)
{
return "$" + ((IntPtr)p).ToString("X");
}
}
}
namespace PABCSystem_implementation______
{
using System;
using System.Globalization;
using System.Text;
public static class PABCSystem_implementation______
{
public static bool console_alloc;
public static NumberFormatInfo nfi;

public static void ah()
{
PABCSystem.PABCSystem.CurrentIOSystem = new PABCSystem.IOStandardSystem();
nfi = CultureInfo.InvariantCulture.NumberFormat;
}

public static void ai()
{
Console.Out.Flush();
}

// Under Mono the process already has its terminal as the console.
public static void AllocConsole()
{
console_alloc = true;
}

public static bool IsWDE()
{
return false;
}

public static string read_lexem()
{
PABCSystem.IOSystem io = PABCSystem.PABCSystem.CurrentIOSystem;
while (char.IsWhiteSpace((char)io.peek()))
io.read_symbol();
StringBuilder sb = new StringBuilder();
while (io.peek() != -1 && !char.IsWhiteSpace((char)io.peek()))
sb.Append(io.read_symbol());
return sb.ToString();
}

public static string StructuredObjectToString(object obj, int level)
{
// The level argument is ignored here, and Convert.ToString gives an array or list only its type
// name, while PascalABC.NET writes out the elements of structured values, as in [1,2,3].
return Convert.ToString(obj, nfi);
}

public static int IndexMax(uint[] a, int from)
{
int m = from;
for (int i = from + 1; i < a.Length; i++)
if (a[i] > a[m])
m = i;
return m;
}

public static byte[] SystemSlice(byte[] a, int situation, int from, int to)
{
byte[] r = new byte[to - from];
Array.Copy(a, from, r, 0, r.Length);
return r;
}
}
}
namespace PABCExtensions_implementation______
{
public static class PABCExtensions_implementation______
{
// The extensions module has nothing to set up for this program.
public static void aj()
{
}
}
}
