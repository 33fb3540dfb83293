/*
 * Shared machinery for the UI tests. Ui runs every test body on one STA thread, one after another,
 * which the assembly attribute backs by turning off parallel tests. Dialogs watches open forms on
 * a timer and answers modal ones, Reflect reaches private members, Midi writes the test files,
 * TestApp prepares folders and settings before Form1 is built, and User turns field names into
 * clicks. Programs writes small shell scripts that log their arguments, and FileDialogs fills a
 * file dialog with a path.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FindInMidi.Tests
{
    /// <summary>Runs test bodies on one STA thread, where all the program's windows live.</summary>
    static class Ui
    {
        /// <summary>
        /// GetConsumingEnumerable blocks while the queue is empty, so the worker thread waits for
        /// the next body rather than ending.
        /// </summary>
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private static Thread thread;

        public static void Run(Action action)
        {
            // Created once, on the first call, and reused after; as a background thread it does
            // not keep the test process alive.
            if (thread == null)
            {
                thread = new Thread(() => { foreach (Action a in queue.GetConsumingEnumerable()) a(); });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
            }
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The exception is kept and done is set in finally, so the caller wakes whether the
            // body passed or failed.
            queue.Add(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            // At most two minutes, so a dialog left unanswered ends in a timeout rather than
            // hanging the whole run.
            if (!done.WaitOne(TimeSpan.FromMinutes(2))) throw new TimeoutException("UI action did not end");
            // Rethrows on the caller's thread with the original stack trace, so xUnit reports the
            // body's own failure.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static void Pump(int milliseconds = 100)
        {
            // Handles pending messages in slices of about 10 ms until the time is up; the do loop
            // makes at least one pass, also for 0.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do { Application.DoEvents(); Thread.Sleep(10); } while (DateTime.Now < end);
        }
    }

    /// <summary>Answers the modal dialogs that open while it lives, and keeps what they said.</summary>
    sealed class Dialogs : IDisposable
    {
        private readonly Func<Form, DialogResult> answer;
        /// <summary>
        /// Forms already handled, so a dialog that stays open across ticks is answered only once.
        /// </summary>
        private readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread, also inside a modal dialog's message loop,
        /// which is how a dialog is found while ShowDialog blocks the test body.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private bool answering;
        public readonly List<string> Texts = new List<string>();

        public Dialogs(Func<Form, DialogResult> answer)
        {
            this.answer = answer;
            timer.Interval = 100;
            timer.Tick += Tick;
            timer.Start();
        }

        /// <summary>
        /// A dialog is answered after the tick, so that the timer goes on ticking while the answer
        /// runs; a dialog that the answer opens is answered in the tick itself.
        /// </summary>
        private void Tick(object sender, EventArgs e)
        {
            // A copy is walked because answering can close forms and change Application.OpenForms
            // meanwhile.
            foreach (Form form in new List<Form>(OpenForms()))
            {
                if (!form.Modal || !form.Visible || seen.Contains(form)) continue;
                seen.Add(form);
                Texts.Add(TextOf(form));
                Form dialog = form;
                // When the dialog hides, it leaves seen and the handler removes itself, so the
                // same form shown again later is answered again.
                EventHandler hidden = null;
                hidden = delegate
                {
                    if (dialog.Visible) return;
                    seen.Remove(dialog);
                    dialog.VisibleChanged -= hidden;
                };
                dialog.VisibleChanged += hidden;
                if (answering)
                {
                    Answer(dialog);
                    continue;
                }
                answering = true;
                // BeginInvoke lets Tick return before the answer runs, as the answer can itself
                // block in a modal loop.
                dialog.BeginInvoke(new MethodInvoker(() =>
                {
                    try { Answer(dialog); }
                    finally { answering = false; }
                }));
            }
        }

        private void Answer(Form dialog)
        {
            DialogResult result = answer(dialog);
            // Setting DialogResult on a modal form closes it with that result; None leaves it
            // open.
            if (result != DialogResult.None) dialog.DialogResult = result;
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form form in Application.OpenForms) yield return form;
        }

        /// <summary>The caption, the controls' texts and, for a message box, its message.</summary>
        public static string TextOf(Form form)
        {
            StringBuilder sb = new StringBuilder(form.Text);
            AddTexts(form, sb);
            // Walks from the form's own type up to, but not including, Form, adding every string
            // field, so text a message box keeps in a field is found too.
            for (Type t = form.GetType(); t != typeof(Form); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    if (f.FieldType == typeof(string)) sb.Append('|').Append(f.GetValue(form));
            return sb.ToString();
        }

        private static void AddTexts(Control control, StringBuilder sb)
        {
            // Depth first, every control's text preceded by a bar.
            foreach (Control child in control.Controls)
            {
                sb.Append('|').Append(child.Text);
                AddTexts(child, sb);
            }
        }

        /// <summary>
        /// Stopping the timer ends the answering when the using block ends.
        /// </summary>
        public void Dispose() { timer.Stop(); timer.Dispose(); }
    }

    static class Reflect
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object o, string field)
        {
            // Looks the field up on o's runtime type, public or not; private fields declared only
            // in a base class are not found this way.
            return (T)o.GetType().GetField(field, All).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            try
            {
                // The method is picked by the runtime types of args, so no argument may be null
                // and their types must fit the wanted overload.
                return o.GetType().GetMethod(method, All, null, Array.ConvertAll(args, a => a.GetType()), null).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                // Unwraps the reflection wrapper so the test sees the called method's own
                // exception and stack trace.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }

    /// <summary>Writes small MIDI files with the meta events the program reads.</summary>
    static class Midi
    {
        /// <summary>
        /// Delta time 0, 0xFF, the type and a single length byte, so a text must fit in 255 bytes;
        /// Latin-1 gives one byte per character.
        /// </summary>
        public static byte[] Meta(int type, string text)
        {
            byte[] data = Encoding.GetEncoding("ISO-8859-1").GetBytes(text);
            List<byte> e = new List<byte> { 0, 0xFF, (byte)type, (byte)data.Length };
            e.AddRange(data);
            return e.ToArray();
        }

        public static byte[] Note(int note)
        {
            // Note on at delta 0 with velocity 100, then note off after a delta of 0x60 = 96
            // ticks, one quarter note at the division Write sets.
            return new byte[] { 0, 0x90, (byte)note, 100, 0x60, 0x80, (byte)note, 0 };
        }

        public static byte[] Track(params byte[][] events)
        {
            List<byte> d = new List<byte>();
            foreach (byte[] e in events) d.AddRange(e);
            // Every track ends with the end-of-track event, and the chunk length counts it:
            // Track() with no events has the length 00 00 00 04.
            d.AddRange(new byte[] { 0, 0xFF, 0x2F, 0 });
            List<byte> t = new List<byte>(Encoding.ASCII.GetBytes("MTrk"));
            t.AddRange(BigEndian(d.Count, 4));
            t.AddRange(d);
            return t.ToArray();
        }

        /// <summary>
        /// Header chunk of length 6 with format, track count and 96 ticks per quarter note, then
        /// the tracks; the folder is created if missing.
        /// </summary>
        public static void Write(string path, int format, params byte[][] tracks)
        {
            List<byte> m = new List<byte>(Encoding.ASCII.GetBytes("MThd"));
            m.AddRange(BigEndian(6, 4));
            m.AddRange(BigEndian(format, 2));
            m.AddRange(BigEndian(tracks.Length, 2));
            m.AddRange(BigEndian(96, 2));
            foreach (byte[] t in tracks) m.AddRange(t);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, m.ToArray());
        }

        private static byte[] BigEndian(int value, int length)
        {
            byte[] b = new byte[length];
            // Most significant byte first: 96 with length 2 gives 00 60.
            for (int i = 0; i < length; i++) b[i] = (byte)(value >> (8 * (length - 1 - i)));
            return b;
        }

        /// <summary>
        /// Four files in the folder (two of format 0, two of format 1, two with lyrics), one that is
        /// not MIDI, and in Sub a file with the same name as one above and a fifth MIDI file.
        /// </summary>
        public static void WriteSet(string dir)
        {
            Write(Path.Combine(dir, "Rock Song.mid"), 1,
                  Track(Meta(3, "Rock Anthem"), Meta(2, "(c) 2026 Test Band"), Meta(6, "Intro")),
                  Track(Meta(3, "Guitar"), Note(60)));
            Write(Path.Combine(dir, "Ballade.mid"), 0,
                  Track(Meta(3, "Sweet Ballade"), Meta(2, "(c) Ballad Co"), Meta(5, "Hel"), Meta(5, "lo,"), Meta(5, "World."), Note(62)));
            // Karaoke.mid uses plain text events (type 1), the first starting with @ and the next
            // with /, and keeps its lyrics in the second track.
            Write(Path.Combine(dir, "Karaoke.mid"), 1,
                  Track(Meta(1, "@KMIDI KARAOKE FILE"), Meta(1, "/Sing"), Meta(1, " along")),
                  Track(Meta(3, "Melody"), Meta(5, "La"), Meta(5, "la."), Note(64)));
            Write(Path.Combine(dir, "Piano.mid"), 0, Track(Meta(3, "Piano Piece"), Meta(6, "Coda"), Note(65)));
            // A .mid name over text content.
            File.WriteAllText(Path.Combine(dir, "kaputt.mid"), "This is not a MIDI file.");
            Write(Path.Combine(dir, "Sub", "Rock Song.mid"), 0, Track(Meta(3, "Rock Cover"), Note(67)));
            Write(Path.Combine(dir, "Sub", "Jazz.mid"), 1, Track(Meta(3, "Jazz Standard")), Track(Meta(3, "Sax"), Note(70)));
        }
    }

    /// <summary>
    /// A test's folders and settings: a standard folder, a folder of MIDI files, the registry
    /// values the tests rely on; Start builds Form1 as Program.Main does and shows it.
    /// </summary>
    sealed class TestApp : IDisposable
    {
        /// <summary>
        /// A new folder for each TestApp, so every test starts from empty folders.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "fim-" + Guid.NewGuid().ToString("N"));
        public readonly string Std;
        public readonly string MidiDir;
        public Form1 Form;

        public TestApp()
        {
            Std = Path.Combine(Root, "std");
            MidiDir = Path.Combine(Root, "midi");
            Directory.CreateDirectory(Std);
            Midi.WriteSet(MidiDir);
            IniDatei ini = new IniDatei();
            ini.setStandardPfad(Std);
            ini.setSuchPfad(MidiDir);
            ini.setExternalPlayer("");
            ini.setEditorPfad("");
            ini.setSequenzerPfad("");
            ini.setLanguage(1);
            ini.setSaveUsedFilters(1);
            ini.setUsedFilters("");
            ini.setUserButtons("");
            ini.setUserSettingsGrid("");
            ini.setTracksAtOnce("true");
            // The five text-kind setters are called by name through reflection, all with true, so
            // every text kind starts switched on.
            foreach (string flag in new[] { "Mitwirkende", "Lyrics", "Copyright", "Spurnamen", "Markierungen" })
                typeof(IniDatei).GetMethod("setShowTextWith" + flag).Invoke(ini, new object[] { "true" });
            ini.setSearchInGridDateiname("true");
            ini.setSearchInGridTrack1("true");
            ini.setSearchInGridVerzeichnis("true");
            ini.setSearchInGridTexte("false");
        }

        public Form1 Start()
        {
            Form = new Form1();
            Form.Show();
            // 300 ms of message handling lets the shown form finish loading before the test acts.
            Ui.Pump(300);
            return Form;
        }

        /// <summary>The folders stay: lists log into the standard folder when they are finalized.</summary>
        public void Dispose()
        {
            // Only the form is disposed.
            if (Form != null) Form.Dispose();
        }
    }
}

namespace FindInMidi.Tests
{
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;

    /// <summary>What a user does on the main window: click tool bar tools, menu items, grid rows.</summary>
    static class User
    {
        public static UltraGrid Grid(Form1 form, int tab)
        {
            // One grid per tab; index 0 is the main tab.
            return Reflect.Get<UltraGrid[]>(form, "aDataGrid")[tab];
        }

        public static void ClickTool(Form1 form, string key)
        {
            // Tools are looked for in the top dock area, whose strips carry each tool object in an
            // item's Tag; keys match ignoring case, and an unknown key throws.
            Control area = Reflect.Get<Control>(form, "_ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top");
            foreach (ToolStrip strip in area.Controls)
                foreach (ToolStripItem item in strip.Items)
                    if (item.Tag is ToolBase && string.Equals(((ToolBase)item.Tag).Key, key, StringComparison.OrdinalIgnoreCase))
                    {
                        item.PerformClick();
                        Ui.Pump();
                        return;
                    }
            throw new InvalidOperationException("no tool " + key);
        }

        public static void Click(Form1 form, string item)
        {
            // PerformClick runs the item's Click handlers, then pending messages are handled
            // before the test goes on.
            Reflect.Get<ToolStripItem>(form, item).PerformClick();
            Ui.Pump();
        }

        /// <summary>A click on the row: it becomes active and selected, then the grid's MouseDown.</summary>
        public static void ClickRow(UltraGrid grid, string name)
        {
            // The first row whose Name matches exactly is used; no match throws.
            foreach (UltraGridRow row in grid.Rows)
                if ((string)row.Cells["Name"].Value == name)
                {
                    grid.ActiveRow = row;
                    Reflect.Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    Ui.Pump();
                    return;
                }
            throw new InvalidOperationException("no row " + name);
        }

        public static List<string> Names(UltraGrid grid)
        {
            List<string> names = new List<string>();
            // Names come in the grid's row order, so an index in this list is an index into
            // grid.Rows.
            foreach (UltraGridRow row in grid.Rows) names.Add((string)row.Cells["Name"].Value);
            return names;
        }

        /// <summary>Scans the test's MIDI folder, with or without its subfolders.</summary>
        public static void Scan(Form1 form, bool subfolders)
        {
            // One button scans the search path alone, the other with its subfolders.
            Click(form, subfolders ? "tSMainButton_FileSearchMuliplePaths" : "tSMainButton_FileSearchSinglePath");
        }
    }
}

namespace FindInMidi.Tests
{
    static class Enumerables
    {
        public static System.Collections.Generic.List<T> Cast<T>(this System.Collections.IEnumerable e)
        {
            System.Collections.Generic.List<T> list = new System.Collections.Generic.List<T>();
            // Each item is cast to T, so an item of another type throws InvalidCastException.
            foreach (object o in e) list.Add((T)o);
            return list;
        }
    }
}

namespace FindInMidi.Tests
{
    /// <summary>Stand-in programs for the tests: a player that writes down what it was handed.</summary>
    static class Programs
    {
        /// <summary>
        /// One folder per test process, named by the process id.
        /// </summary>
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "fim-bin-" + System.Diagnostics.Process.GetCurrentProcess().Id);
        public static readonly string Log = Path.Combine(Dir, "log");

        /// <summary>Writes the program and puts its folder first in PATH, where xdg-open is looked up.</summary>
        public static string Make(string name)
        {
            Directory.CreateDirectory(Dir);
            string path = Path.Combine(Dir, name);
            // The script appends one line per argument to the shared log: the program's name, then
            // the argument in brackets.
            File.WriteAllText(path, "#!/bin/sh\nfor a in \"$@\"; do echo \"" + name + " [$a]\" >> '" + Log + "'; done\n");
            System.Diagnostics.Process.Start("chmod", "+x '" + path + "'").WaitForExit();
            string pathVariable = Environment.GetEnvironmentVariable("PATH");
            // Dir is put in front only once, so repeated calls do not grow PATH.
            if (!pathVariable.StartsWith(Dir))
                Environment.SetEnvironmentVariable("PATH", Dir + ":" + pathVariable);
            return path;
        }

        /// <summary>The lines written since the last call, once the programs have run.</summary>
        public static List<string> Calls(int expected)
        {
            // Polls up to 50 times at 100 ms, about five seconds, until the log has the expected
            // number of lines; with 0 expected it does not wait.
            for (int i = 0; i < 50 && expected > 0 && (!File.Exists(Log) || File.ReadAllLines(Log).Length < expected); i++)
                Thread.Sleep(100);
            List<string> lines = File.Exists(Log) ? new List<string>(File.ReadAllLines(Log)) : new List<string>();
            // Deleting the log makes the next call count from zero.
            File.Delete(Log);
            return lines;
        }
    }

    static class FileDialogs
    {
        /// <summary>Types the path into Mono's file dialog and presses its Open or Save button.</summary>
        public static DialogResult Choose(Form form, string path)
        {
            // Any form that is not the file dialog's gets None, so Dialogs leaves it alone.
            if (form.GetType().FullName != "System.Windows.Forms.CommonDialog+DialogForm") return DialogResult.None;
            foreach (Control c in form.Controls)
                if (c is ComboBox && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList) c.Text = path;
            foreach (Control c in form.Controls)
                if (c is Button && (c.Text == "Open" || c.Text == "Save")) ((Button)c).PerformClick();
            // None is returned after the click, since pressing the button already ends the dialog.
            return DialogResult.None;
        }
    }
}
