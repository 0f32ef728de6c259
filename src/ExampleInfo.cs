/*
 * Describes one example in a quick-start catalog: where its source files, description page and
 * form class are found, and how its form is created. Most values are plain settable strings.
 * ExampleFiles, ExampleFilesVB, Description and FormType resolve paths under
 * Application.StartupPath combined with Utils.WorkingPath and keep what they find. Path lookups
 * try a fixed series of folder rewrites, then fall back to a folder built from ControlName. Form
 * only reads the formType field, so FormType must be read before Form. The instance is cached
 * until it is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Reflection;

namespace Telerik.QuickStart.WinControls
{
    public class ExampleInfo
    {
        /// <summary>
        /// Returns the shared static list itself, so a caller that adds to it changes the filtering
        /// done by GetExampleFiles for every instance.
        /// </summary>
        public static List<string> ExcludeList
        {
            get
            {
                return ExampleInfo.excludeList;
            }
        }

        public string ExampleTitle
        {
            get
            {
                return this.exampleTitle;
            }
            set
            {
                this.exampleTitle = value;
            }
        }

        public string ControlName
        {
            get
            {
                return this.controlName;
            }
            set
            {
                this.controlName = value;
            }
        }

        public string XmlControlName
        {
            get
            {
                return this.xmlControlName;
            }
            set
            {
                this.xmlControlName = value;
            }
        }

        public string ExampleTypeName
        {
            get
            {
                return this.exampleTypeName;
            }
            set
            {
                this.exampleTypeName = value;
            }
        }

        public string ControlCategory
        {
            get
            {
                return this.controlCategory;
            }
            set
            {
                this.controlCategory = value;
            }
        }

        public bool SkipControlScreen
        {
            get
            {
                return this.skipControlScreen;
            }
            set
            {
                this.skipControlScreen = value;
            }
        }

        /// <summary>
        /// Picks the last '/' segment of ControlPath when it is set, otherwise the first segment of
        /// ExampleTypeName; for example "GridView/Filtering" gives "Filtering" from ControlPath but
        /// "GridView" from ExampleTypeName.
        /// </summary>
        public string ExampleType
        {
            get
            {
                if (!string.IsNullOrEmpty(this.ControlPath))
                {
                    return this.ControlPath.Split(new char[] { '/' }).Last();
                }
                return this.ExampleTypeName.Split(new char[] { '/' }).First();
            }
        }

        public string SourceFilesPath
        {
            get
            {
                return this.sourceFilesPath;
            }
            set
            {
                this.sourceFilesPath = value;
            }
        }

        public string CommonFolderPaths
        {
            get
            {
                return this.commonFolderPaths;
            }
            set
            {
                this.commonFolderPaths = value;
            }
        }

        public string Category
        {
            get
            {
                return this.category;
            }
            set
            {
                this.category = value;
            }
        }

        public string ExamplePath
        {
            get
            {
                return this.path;
            }
            set
            {
                this.path = value;
            }
        }

        public string ControlPath
        {
            get
            {
                return this.controlPath;
            }
            set
            {
                this.controlPath = value;
            }
        }

        /// <summary>
        /// Filled on first read and then kept, so later changes to SourceFilesPath or
        /// CommonFolderPaths don't change the result.
        /// </summary>
        public string[] ExampleFiles
        {
            get
            {
                if (this.exampleFiles == null)
                {
                    this.exampleFiles = this.GetExampleFiles("*.cs");
                }
                return this.exampleFiles;
            }
        }

        /// <summary>
        /// Cached separately from the C# list, so a lookup can run once per mask.
        /// </summary>
        public string[] ExampleFilesVB
        {
            get
            {
                if (this.exampleFilesVB == null)
                {
                    this.exampleFilesVB = this.GetExampleFiles("*.vb");
                }
                return this.exampleFilesVB;
            }
        }

        /// <summary>
        /// Only a non-empty text is cached, so when no description file exists, or the file is
        /// empty, every read searches the disk again.
        /// </summary>
        public string Description
        {
            get
            {
                if (string.IsNullOrEmpty(this.description))
                {
                    string filePath = this.GetFilePath("Description.html");

                    // Sometimes Description is written in .htm file instead of .html
                    if (filePath == null)
                    {
                        filePath = this.GetFilePath("Description.htm");
                    }

                    if (filePath != null)
                    {
                        // Encoding.Default is used unless the file starts with a byte order mark,
                        // which the true flag lets the reader detect.
                        using (StreamReader reader = new StreamReader(filePath, Encoding.Default, true))
                        {
                            this.description = reader.ReadToEnd();
                        }
                    }
                }

                return this.description == null ? string.Empty : this.description;
            }
        }

        /// <summary>
        /// Tries three class names in order: the ExampleTypeName with '/' turned into '.' plus
        /// ".LaunchForm", then the same with ".Form1", then ".Form1" with the first segment swapped
        /// for ControlName. For "GridView/Filtering" the first is
        /// "Telerik.Examples.WinControls.GridView.Filtering.LaunchForm". A type that is not found
        /// leaves the field null, so the search runs again on the next read.
        /// </summary>
        public System.Type FormType
        {
            get
            {
                if (this.formType == null)
                {
                    string typeName = "Telerik.Examples.WinControls." + this.ExampleTypeName.Replace("/", ".") + ".LaunchForm";
                    this.formType = Utils.EntryAssembly.GetType(typeName);
                    if (this.formType != null)
                    {
                        return this.formType;
                    }

                    typeName = "Telerik.Examples.WinControls." + this.ExampleTypeName.Replace("/", ".") + ".Form1";
                    this.formType = Utils.EntryAssembly.GetType(typeName);
                    if (this.formType == null)
                    {
                        string[] splittedPath = this.ExampleTypeName.Split(new char[] { '/' });
                        // With a null ControlName the first segment becomes empty, giving a name
                        // such as "Telerik.Examples.WinControls..Filtering.Form1".
                        splittedPath[0] = this.ControlName ?? "";
                        typeName = "Telerik.Examples.WinControls." + string.Join(".", splittedPath) + ".Form1";
                        this.formType = Utils.EntryAssembly.GetType(typeName);
                    }
                }
                return this.formType;
            }
        }

        /// <summary>
        /// Returns the live instance until it is disposed, after which the next read builds a new
        /// one.
        /// </summary>
        public Control Form
        {
            get
            {
                try
                {
                    if (exampleForm != null)
                        return exampleForm;

                    // Reads the field rather than FormType, so null comes back if FormType has not
                    // been read yet.
                    if( this.formType == null)
                    {
                        return null;
                    }

                    // A constructor taking one string is given the current theme name; otherwise
                    // the parameterless constructor is used.
                    if (this.formType.GetConstructor(new Type[] { typeof(string) }) != null)
                    {
                        exampleForm = Activator.CreateInstance(this.formType, new object[] { Utils.QsfThemeName }) as Control;
                    }
                    else
                    {
                        exampleForm = Activator.CreateInstance(this.FormType) as Control;
                    }
                    // Unhooked and cleared in ExampleForm_Disposed, so a disposed form is never
                    // handed out again.
                    exampleForm.Disposed += ExampleForm_Disposed;

                    return exampleForm;
                }
                catch (Exception ex)
                {
                    // Walks down to the innermost exception, such as the constructor's own error
                    // inside the wrapper that Activator.CreateInstance throws, so that is what
                    // gets logged and thrown.
                    while( ex.InnerException != null)
                    {
                        ex = ex.InnerException;
                    }

                    // Logging and stopping only happen when a main form exists; the exception is
                    // thrown either way.
                    if( ApplicationStatesManager.Instance.MainForm != null)
                    {
                        ApplicationStatesManager.Instance.MainForm.LogException(ex, ex.Message);

                        ApplicationStatesManager.Instance.MainForm.ApplicationStop();
                    }
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Builds the list of source files for one mask from the example folder plus any
        /// ';'-separated common folders. It removes names matching ExcludeList and sorts by file
        /// name. Directory.GetFiles throws if a folder is still missing after every rewrite.
        /// </summary>
        public string[] GetExampleFiles(string fileMask)
        {
            string exampleFilesPath = "";
            bool isSourceFilesPathValid = !String.IsNullOrEmpty(this.SourceFilesPath);
            if (isSourceFilesPathValid)
            {
                exampleFilesPath = Path.Combine(Application.StartupPath, Utils.WorkingPath, this.SourceFilesPath);
                if (!Directory.Exists(exampleFilesPath))
                {
                    // Drops one parent level, turning "\..\..\..\" into "\..\..\", for layouts
                    // where the examples sit one folder higher.
                    exampleFilesPath = exampleFilesPath.Replace("\\..\\..\\..\\", "\\..\\..\\");
                }
            }
            else
            {
                exampleFilesPath = Path.Combine(Application.StartupPath, Utils.WorkingPath, ExampleTypeName);
            }

            if (!Directory.Exists(exampleFilesPath))
            {
                exampleFilesPath = exampleFilesPath.Replace("\\ExamplesProjects\\", "\\");
            }

            if (!Directory.Exists(exampleFilesPath))
            {
                // Goes the other way from the previous step, so a path that still misses is tried
                // under ExamplesProjects.
                exampleFilesPath = exampleFilesPath.Replace("RadControls\\Examples\\", "RadControls\\ExamplesProjects\\");
            }

            List<string> commonFilePaths = null;
            if (!String.IsNullOrEmpty(this.CommonFolderPaths))
            {
                string[] paths = this.CommonFolderPaths.Split(new char[] { ';' });
                commonFilePaths = new List<string>(paths.Length);
                foreach (string path in paths)
                {
                    // Each common folder gets the same three fallbacks as the main folder, but is
                    // added even if none of them exists.
                    string commonFilesPath = Path.Combine(Application.StartupPath, Utils.WorkingPath, path);
                    if (!Directory.Exists(commonFilesPath))
                    {
                        commonFilesPath = commonFilesPath.Replace("\\..\\..\\..\\", "\\..\\..\\");
                    }

                    if (!Directory.Exists(commonFilesPath))
                    {
                        commonFilesPath = commonFilesPath.Replace("\\ExamplesProjects\\", "\\");
                    }

                    if (!Directory.Exists(commonFilesPath))
                    {
                        commonFilesPath = commonFilesPath.Replace("RadControls\\Examples\\", "RadControls\\ExamplesProjects\\");
                    }

                    commonFilePaths.Add(commonFilesPath);
                }
            }

            string[] exampleFiles = Directory.GetFiles(exampleFilesPath, fileMask, SearchOption.AllDirectories);

            // Fewer than two files counts as a miss. This permanently rewrites SourceFilesPath to
            // use "\Projects\", which later lookups such as GetSourceFilePath then see.
            if (exampleFiles.Length < 2 && isSourceFilesPathValid)
            {
                // In VS project folder is named Projects and not ExamplesProjects
                this.SourceFilesPath = this.SourceFilesPath.Replace("\\ExamplesProjects\\", "\\Projects\\");

                exampleFilesPath = Path.Combine(Application.StartupPath, Utils.WorkingPath, this.SourceFilesPath);
                exampleFiles = Directory.GetFiles(exampleFilesPath, fileMask, SearchOption.AllDirectories);
            }

            List<string> allFiles = new List<string>(exampleFiles);
            if (commonFilePaths != null)
            {
                foreach (var commonFilePath in commonFilePaths)
                {
                    var commonFiles = Directory.GetFiles(commonFilePath, fileMask, SearchOption.AllDirectories);

                    // An empty common folder is searched again with "\ExamplesProjects\" replaced
                    // by "\Examples\".
                    if (commonFiles.Length == 0)
                    {
                        commonFiles = Directory.GetFiles(commonFilePath.Replace("\\ExamplesProjects\\", "\\Examples\\"), fileMask, SearchOption.AllDirectories);
                    }
                    allFiles.AddRange(commonFiles);
                }
            }

            // Filter common files to avoid project config files
            List<string> filteredFiles = new List<string>();
            foreach (var filePath in allFiles)
            {
                bool shouldBeFiltered = false;
                foreach (var excludedName in ExampleInfo.ExcludeList)
                {
                    // A substring match on the lowercased name, so "Program.cs" and also
                    // "ProgramHelper.cs" are dropped.
                    if (Path.GetFileName(filePath).ToLower().Contains(excludedName))
                    {
                        shouldBeFiltered = true;
                        break;
                    }
                }

                if (!shouldBeFiltered)
                {
                    filteredFiles.Add(filePath);
                }
            }

            // Compares names with the extension forced to ".cs", so "Form1.Designer.vb" sorts as
            // "Form1.Designer.cs" and both languages get the same order. Folders are ignored, so
            // files from common folders mix in by name.
            filteredFiles.Sort((firstFile, secondFile) =>
            {
                string firstFileName = Path.GetFileName(Path.ChangeExtension(firstFile, ".cs"));
                string secondFileName = Path.GetFileName(Path.ChangeExtension(secondFile, ".cs"));
                return firstFileName.CompareTo(secondFileName);
            });

            return filteredFiles.ToArray();
        }

        /// <summary>
        /// Looks for the file in the ExamplePath folder, or the ExampleTypeName folder if that is
        /// empty, then in the folder built with ControlName as the first segment. Returns null when
        /// neither has the file.
        /// </summary>
        public string GetFilePath(string fileName)
        {
            string examplePath = string.Empty;
            if (!string.IsNullOrEmpty(this.ExamplePath))
            {
                // Path defined with the examplesInformation.xml.
                examplePath = this.GetExamplePath(this.ExamplePath);
            }
            else if (!string.IsNullOrEmpty(this.ExampleTypeName))
            {
                examplePath = this.GetExamplePath(this.ExampleTypeName);
            }

            // When both paths are empty, examplePath is empty and Path.Combine returns just
            // fileName, which is then resolved against the current directory.
            string filePath = Path.Combine(examplePath, fileName);
            if (System.IO.File.Exists(filePath))
            {
                return filePath;
            }
            // This fallback splits ExampleTypeName without a null check, so a null ExampleTypeName
            // throws here if the first probe missed.
            string[] splittedPath = this.ExampleTypeName.Split(new char[] { '/' });
            splittedPath[0] = this.ControlName ?? "";
            string controlExamplePath = string.Join("/", splittedPath);
            examplePath = this.GetExamplePath(controlExamplePath);

            filePath = Path.Combine(examplePath, fileName);
            if (System.IO.File.Exists(filePath))
            {
                return filePath;
            }
            return null;
        }

        /// <summary>
        /// Resolves one file name in the source folder, applying only the parent-level and
        /// ExamplesProjects rewrites, and returns null when the file is absent.
        /// </summary>
        public string GetSourceFilePath(string fileName)
        {
            string examplePath = string.Empty;
            if (!string.IsNullOrEmpty(this.SourceFilesPath))
            {
                examplePath = Path.Combine(Application.StartupPath, Utils.WorkingPath, this.SourceFilesPath);
                if (!Directory.Exists(examplePath))
                {
                    examplePath = examplePath.Replace("\\..\\..\\..\\", "\\..\\..\\");
                }

                if (!Directory.Exists(examplePath))
                {
                    examplePath = examplePath.Replace("\\ExamplesProjects\\", "\\");
                }
            }
            else if (!string.IsNullOrEmpty(this.ExampleTypeName))
            {
                examplePath = Path.Combine(Application.StartupPath, Utils.WorkingPath, this.ExampleTypeName);
            }

            string filePath = Path.Combine(examplePath, fileName);
            if (System.IO.File.Exists(filePath))
            {
                return filePath;
            }
            return null;
        }

        private string GetExamplePath(string exampleType)
        {
            return Path.Combine(Application.StartupPath, Utils.WorkingPath, exampleType);
        }

        /// <summary>
        /// Strips markup by counting '&lt;' and '&gt;' depth and keeping characters only at depth
        /// zero or below; "&lt;b&gt;Hi&lt;/b&gt; there" gives "Hi there". A stray '&gt;' makes the
        /// depth negative, and the text after it is still kept.
        /// </summary>
        private string ParseHTML(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                StringBuilder sb = new StringBuilder(text.Length);
                int brackets = 0;
                for (int i = 0; i < text.Length; i++)
                {
                    char ch = text[i];
                    if (ch == '<')
                    {
                        brackets++;
                    }
                    else if (ch == '>')
                    {
                        brackets--;
                    }
                    else if (brackets <= 0)
                    {
                        sb.Append(ch);
                    }
                }
                return sb.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Clearing the field lets Form build a fresh instance after the example window closes.
        /// </summary>
        private void ExampleForm_Disposed(object sender, EventArgs e)
        {
            this.exampleForm.Disposed -= this.ExampleForm_Disposed;
            this.exampleForm = null;
        }

        private string exampleTitle;
        private string[] exampleFiles;
        private string[] exampleFilesVB;
        private string sourceFilesPath;
        private string commonFolderPaths;
        private string description;
        private string path;
        private string controlPath;
        private string exampleTypeName;
        private string category;
        private string controlName;
        private string xmlControlName;

        private Type formType;
        private Control exampleForm;

        private string controlCategory;
        private bool skipControlScreen;
        /// <summary>
        /// Lowercase fragments compared against lowercased file names; one list shared by all
        /// instances.
        /// </summary>
        private static List<string> excludeList = new List<string> { "program", "resource", "assemblyinfo", "settings.designer", "application.designer" };
    }
}
