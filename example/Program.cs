/*
 * Runs each part of libSvUtilities once and prints what comes back: a command bound to a view
 * model, a settings tree written to XML and read back, colour lookups, an object turned into bytes
 * and back, a file saved and then opened through the file dialogs, and an exception chain logged.
 * The XML text built in the settings part is reused as the saved file's content, and the file
 * opened later is parsed again with ConfigManager. The dialogs and message box used here read and
 * write the console, so the file part stops and waits for typed paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using PelvoZa.libSvUtilities.Commands;
using PelvoZa.libSvUtilities.CustomColors;
using PelvoZa.libSvUtilities.Logging;

namespace PelvoZa.libSvUtilities.Example
{
    /// <summary>
    /// A small view model whose property changes reach the command.
    /// </summary>
    public class ViewModel : INotifyPropertyChanged
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set
            {
                // PropertyChanged is raised on every set, even when the value is unchanged; the
                // null check covers a model with no subscribers yet.
                _name = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Name"));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }

    [DataContract]
    public class Point
    {
        [DataMember]
        public int X { get; set; }
        [DataMember]
        public int Y { get; set; }
    }

    public static class Program
    {
        public static void Main()
        {
            #region command
            ViewModel model = new ViewModel();
            // The command listens to the model, so each PropertyChanged raises CanExecuteChanged,
            // as the command tests check; the predicate ignores its parameter and looks only at
            // Name.
            DelegateCommand command = DelegateCommand.CreateCommand(model,
                parameter => Console.WriteLine("Executed with " + parameter),
                parameter => model.Name != null);
            // The handler is attached before Name is set, so the change below prints "CanExecute:
            // True".
            command.CanExecuteChanged += (sender, e) => Console.WriteLine("CanExecuteChanged, CanExecute: " + command.CanExecute(null));
            model.Name = "example";
            // This prints the action's line and then a second CanExecuteChanged line, because the
            // command raises that event again after running the action.
            command.Execute("a parameter");
            #endregion

            #region settings tree
            // The group node carries an empty Value; its settings live only in MemberList.
            ConfigItem tree = new ConfigItem { Item = "Settings", Type = "group", Name = "root", Value = "" };
            tree.MemberList = new List<ConfigItem>();
            tree.MemberList.Add(new ConfigItem { Item = "Setting", Type = "int", Name = "width", Value = "640" });
            tree.MemberList.Add(new ConfigItem { Item = "Setting", Type = "string", Name = "title", Value = "Demo" });
            string xml = ConfigManager.ConfigToXML(tree);
            Console.WriteLine(xml);
            ConfigItem readBack = ConfigManager.ConfigFromXML(xml);
            // MemberList is a list, not null, after reading back, as the round-trip test checks
            // for every node, leaves included.
            Console.WriteLine("Read back " + readBack.Name + " with " + readBack.MemberList.Count + " members:");
            foreach (ConfigItem member in readBack.MemberList)
                Console.WriteLine("  " + member.Name + " (" + member.Type + ") = " + member.Value);
            #endregion

            #region colours
            // Names are matched in upper case only; the tests show "blue" falls back to red, so
            // "orange" here would print red.
            Console.WriteLine("NamedColors ORANGE: " + NamedColors.ConvertStringToColor("ORANGE").Color);
            // Alpha is opacity times 255: 0.6 * 255 = 153 = 0x99, so this prints #99336699.
            Console.WriteLine("RGB 336699 at 0.6: " + RGB.GetColorFromHex(0.6, "336699"));
            // The first argument is the alpha; 0 percent gives pure blue, 100 pure red, and values
            // outside 0 to 100 are clamped.
            Console.WriteLine("RGB at 25 percent: " + RGB.GetColorFromPercent(255, 25));
            // The second argument is the opacity; indexes beyond the palette's 219 entries wrap
            // around.
            Console.WriteLine("PreDefinedColors 3: " + new PreDefinedColors().GetColorFromIndex(3, 1.0));
            // The tests show web-safe colours come back with alpha 153 even when opacity 1.0 is
            // asked for.
            Console.WriteLine("WebSafeColors 3: " + new WebSafeColors().GetColorFromIndex(3, 0.6));
            #endregion

            #region serialization
            byte[] bytes = SerializationManager.Serialize(new Point { X = 3, Y = 4 });
            Point point = (Point)SerializationManager.Deserialize(typeof(Point), bytes);
            Console.WriteLine("Serialized to " + bytes.Length + " bytes and back: X=" + point.X + ", Y=" + point.Y);
            #endregion

            #region local file
            // The generator runs only after a name has been chosen and gets that name without its
            // folder; a cancel, or a write that fails with its error shown, gives false.
            bool saved = LocalFileManager.SaveFileLocal(safeFileName =>
            {
                Console.WriteLine("Writing the settings to " + safeFileName);
                return new MemoryStream(Encoding.UTF8.GetBytes(xml));
            }, "XML file|*.xml", "xml");
            Console.WriteLine("Saved: " + saved);
            FileInfo fileInfo;
            FileStream fileStream;
            // On true the opened stream belongs to this code, and disposing the reader closes it;
            // on a cancel both out values are null.
            if (LocalFileManager.ReadFileLocal("XML file|*.xml", out fileInfo, out fileStream))
            {
                using (StreamReader reader = new StreamReader(fileStream))
                {
                    Console.WriteLine("Opened " + fileInfo.Name + ", settings read back: " + ConfigManager.ConfigFromXML(reader.ReadToEnd()).MemberList.Count + " members");
                }
            }
            else
            {
                Console.WriteLine("Open cancelled");
            }
            #endregion

            #region log
            // The outer and inner exceptions are shown in one message, numbered 1 and 2 in that
            // order; the returned flag is ignored.
            Log.HandleException(new InvalidOperationException("The outer failure", new IOException("The inner failure")));
            #endregion
        }
    }
}
