/*
 * A tree node that describes one example and loads, on first use, what the browser shows for it:
 * screenshot, HTML description, plain-text carousel description, source file lists and the
 * example's form instance. Files are looked up under the startup path joined with
 * MainForm.WorkingPath and then with Path, SourceFilesPath or ExampleTypeName. ExampleTypeName
 * also builds the form type name that is looked up in MainForm.EntryAssembly. Most loaded values
 * are cached in fields after their first successful load. The form cache is cleared when the form
 * is disposed, so the next access builds a fresh instance.
 */
using System;
using System.Text;
using Telerik.WinControls.UI;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using System.IO;

namespace Telerik.QuickStart.WinControls
{
    public class ExamplesTreeNode : RadTreeNode
    {
        private string formName = "Form1.cs";
        private NodeType nodeType;

        private string exampleTypeName;
        private string path;
        private string description;
        private Image exampleImage;

        private string[] exampleFiles;
        private string[] exampleFilesVB;
        private Type formType;

        private bool showInCarousel;
        private bool showInHomeCarousel;

        private string descriptionAsText;
        private string carouselTitle;
        private string categoryDescriptionPath;
        private bool theming;
        private string sourceFilesPath;
        private Control exampleForm;
        private string externalPath;
        private bool newExample;
        private bool betaControl;

        public ExamplesTreeNode( string nodeText, NodeType nodeType )
            : base( nodeText )
        {
            this.NodeType = nodeType;
        }

        public Image ExampleImage
        {
            get
            {
                // The screenshot is read only once it is found; while the file is missing, the
                // field stays null and every later get repeats the lookup.
                if( this.exampleImage == null )
                {
                    string imagePath = this.GetFilePath( "screenshot.png" );
                    if( imagePath != null )
                    {
                        this.exampleImage = Image.FromFile( imagePath );
                    }
                }
                return this.exampleImage;
            }
            set
            {
                this.exampleImage = value;
            }
        }

        public bool BetaControl
        {
            get
            {
                return this.betaControl;
            }
            set
            {
                this.betaControl = value;
            }
        }

        public bool NewExample
        {
            get
            {
                return this.newExample;
            }
            set
            {
                this.newExample = value;
            }
        }

        public NodeType NodeType
        {
            get
            {
                return this.nodeType;
            }
            set
            {
                this.nodeType = value;
            }
        }

        public string ExampleTypeName
        {
            get
            {
                // Null is returned as empty so that FormType and the path helpers can call string
                // methods on it without a null check.
                if( this.exampleTypeName == null )
                {
                    return string.Empty;
                }

                return this.exampleTypeName;
            }
            set
            {
                this.exampleTypeName = value;
            }
        }

        public bool Theming
        {
            get
            {
                return this.theming;
            }
            set
            {
                this.theming = value;
            }
        }

        public string Path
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

        public string FormName
        {
            get
            {
                return this.formName;
            }
            set
            {
                this.formName = value;
            }
        }

        public string Description
        {
            get
            {
                // Looks for Description.html first, then Description.htm. The text read is cached,
                // but an empty file leaves the field empty, so the files are read again on the
                // next get.
                if( string.IsNullOrEmpty( this.description ) )
                {
                    string descriptionPath = this.GetFilePath( "Description.html" );
                    if( descriptionPath == null )
                    {
                        descriptionPath = this.GetFilePath( "Description.htm" );
                    }

                    if( descriptionPath != null )
                    {
                        using( StreamReader reader = new StreamReader( descriptionPath ) )
                        {
                            this.description = reader.ReadToEnd();
                        }
                    }
                }

                if( this.description == null )
                {
                    return string.Empty;
                }

                return this.description;
            }
        }

        public string CarouselTitle
        {
            get
            {
                return this.carouselTitle;
            }
            set
            {
                this.carouselTitle = value;
            }
        }

        public string CategoryDescriptionPath
        {
            get
            {
                return this.categoryDescriptionPath;
            }
            set
            {
                this.categoryDescriptionPath = value;
            }
        }

        public string DescriptionText
        {
            get
            {
                if( string.IsNullOrEmpty( this.descriptionAsText ) )
                {
                    string carouselDescriptionFile = "CarouselDescription.txt";
                    string carouselDescriptionFilePath = string.Empty;

                    // Chooses where the carousel text comes from: an Example node reads
                    // CarouselDescription.txt from its own folder, any other node reads it from
                    // CategoryDescriptionPath.
                    if( this.nodeType == NodeType.Example )
                    {
                        carouselDescriptionFilePath = GetFilePath( carouselDescriptionFile );
                    }
                    else if( !string.IsNullOrEmpty( this.CategoryDescriptionPath ) )
                    {
                        carouselDescriptionFilePath = System.IO.Path.Combine( this.CategoryDescriptionPath, carouselDescriptionFile );
                    }

                    // Reached when an Example node has no such file (GetFilePath returned null) or
                    // when a category node has no CategoryDescriptionPath; such a node falls back
                    // to its own folder.
                    if( string.IsNullOrEmpty( carouselDescriptionFilePath ) )
                    {
                        // for computing all control examples description
                        carouselDescriptionFilePath = GetFilePath( carouselDescriptionFile );
                    }

                    if( !string.IsNullOrEmpty( carouselDescriptionFilePath ) )
                    {
                        // GetFilePath already returns a rooted path, and Path.Combine then ignores
                        // the executable directory; only a relative CategoryDescriptionPath is
                        // anchored to that directory here.
                        string descriptionFilePath = System.IO.Path.Combine( System.IO.Path.GetDirectoryName( Application.ExecutablePath ), carouselDescriptionFilePath );
                        if( File.Exists( descriptionFilePath ) )
                        {
                            using( StreamReader reader = new StreamReader( descriptionFilePath ) )
                            {
                                descriptionAsText = reader.ReadToEnd();
                            }
                        }
                        else
                        {
                            // Storing empty for a missing file skips the HTML fallback below, but
                            // because the value is empty, the next get tries the file again.
                            descriptionAsText = string.Empty;
                        }
                    }
                }

                // Null here means no candidate path was found at all. The HTML description is then
                // stripped of tags, and the result is cached.
                if( descriptionAsText == null )
                {
                    descriptionAsText = ParseHTML( this.Description );
                }

                return descriptionAsText;
            }
        }

        public bool ShowInCarousel
        {
            get
            {
                return this.showInCarousel;
            }
            set
            {
                this.showInCarousel = value;
            }
        }

        public bool ShowInHomeCarousel
        {
            get
            {
                return this.showInHomeCarousel;
            }
            set
            {
                this.showInHomeCarousel = value;
            }
        }

        public Control Form
        {
            get
            {
                try
                {
                    // The instance is reused until it is disposed. OnExampleForm_Disposed then
                    // clears the field, so the next get creates a new instance.
                    if( exampleForm != null )
                        return exampleForm;

                    // FormType is null when no matching type exists; CreateInstance then throws,
                    // and the catch below rethrows the innermost exception.
                    exampleForm = Activator.CreateInstance( this.FormType ) as Control;

                    exampleForm.Disposed += OnExampleForm_Disposed;

                    ExamplesForm examplesForm = this.exampleForm as ExamplesForm;
                    if( examplesForm != null )
                    {
                        ExampleContext context = new ExampleContext( this );
                        examplesForm.Context = context;
                    }

                    return this.exampleForm;
                }
                catch( Exception ex )
                {
                    // Exceptions from a constructor arrive wrapped in TargetInvocationException.
                    // Unwrapping them to the innermost exception surfaces the error the form
                    // itself raised.
                    while( ex.InnerException != null )
                        ex = ex.InnerException;

                    throw ex;
                }
            }
        }

        public Type FormType
        {
            get
            {
                if( this.formType == null )
                {
                    // For example, an ExampleTypeName of "Grid/Sorting" becomes
                    // Telerik.Examples.WinControls.Grid.Sorting.Form1. A name that does not
                    // resolve leaves the field null, so the lookup repeats on each get.
                    string typeName = "Telerik.Examples.WinControls." + this.ExampleTypeName.Replace( "/", "." ) + ".Form1";
                    this.formType = MainForm.EntryAssembly.GetType( typeName );
                }
                return this.formType;
            }
        }

        public string[] ExampleFiles
        {
            get
            {
                if( this.exampleFiles == null )
                {
                    // The list holds every C# file below the example's source folder, as relative
                    // paths in sorted order, and is cached after the first call.
                    this.exampleFiles = this.GetExampleFiles( "*.cs" );

                }
                return this.exampleFiles;
            }
        }

        public string[] ExampleFilesVB
        {
            get
            {
                if( this.exampleFilesVB == null )
                {
                    this.exampleFilesVB = this.GetExampleFiles( "*.vb" );

                }
                return this.exampleFilesVB;
            }
        }

        public string SourceFilesPath
        {
            get
            {
                return sourceFilesPath;
            }
            set
            {
                sourceFilesPath = value;
            }
        }

        public string ExternalPath
        {
            get
            {
                return this.externalPath;
            }
            set
            {
                this.externalPath = value;
            }
        }

        public string[] GetExampleFiles( string fileMask )
        {
            string basePath = "";
            // SourceFilesPath takes precedence over ExampleTypeName as the folder under the
            // working path.
            if( !string.IsNullOrEmpty( this.SourceFilesPath ) )
            {
                basePath = System.IO.Path.Combine( System.IO.Path.Combine( Application.StartupPath, MainForm.WorkingPath ), this.SourceFilesPath );
            }
            else
            {
                basePath = System.IO.Path.Combine( System.IO.Path.Combine( Application.StartupPath, MainForm.WorkingPath ), this.ExampleTypeName );
            }

            // The search includes all subfolders. Directory.GetFiles throws if basePath does not
            // exist, and this method does not catch that exception.
            string[] files = Directory.GetFiles( basePath, fileMask, SearchOption.AllDirectories );
            string[] result = new string[ files.Length ];
            for( int i = 0; i < result.Length; i++ )
            {
                // Strips the base folder prefix; for example, basePath\Sub\Form1.cs becomes
                // Sub\Form1.cs.
                result[ i ] = files[ i ].Replace( basePath + System.IO.Path.DirectorySeparatorChar, "" );
            }

            // Sorting with the default string comparer keeps the order of the list independent of
            // the order in which the file system enumerates files.
            Array.Sort<string>( result );

            return result;
        }

        public string GetSourceFilePath( string fileName )
        {
            string basePath = "";
            // Unlike GetExampleFiles, an empty ExampleTypeName here leaves basePath empty, so
            // fileName is resolved against the current directory.
            if( !string.IsNullOrEmpty( this.SourceFilesPath ) )
            {
                basePath = System.IO.Path.Combine( System.IO.Path.Combine( Application.StartupPath, MainForm.WorkingPath ), this.SourceFilesPath );
            }
            else if( !string.IsNullOrEmpty( this.ExampleTypeName ) )
            {
                basePath = System.IO.Path.Combine( System.IO.Path.Combine( Application.StartupPath, MainForm.WorkingPath ), this.ExampleTypeName );
            }

            string path = System.IO.Path.Combine( basePath, fileName );

            // A missing file yields null rather than a path, so callers test for null to detect
            // absence.
            if( File.Exists( path ) )
                return path;

            return null;
        }

        public string GetFilePath( string fileName )
        {
            string basePath = "";
            // Path takes precedence over ExampleTypeName; this is the folder searched for
            // screenshot.png and the description files.
            if( !string.IsNullOrEmpty( this.Path ) )
            {
                basePath = System.IO.Path.Combine( System.IO.Path.Combine( System.Windows.Forms.Application.StartupPath, MainForm.WorkingPath ), this.Path );
            }
            else if( !string.IsNullOrEmpty( this.ExampleTypeName ) )
            {
                basePath = System.IO.Path.Combine( System.IO.Path.Combine( System.Windows.Forms.Application.StartupPath, MainForm.WorkingPath ), this.ExampleTypeName );
            }

            string path = System.IO.Path.Combine( basePath, fileName );

            if( File.Exists( path ) )
                return path;

            return null;
        }

        public string GetRenderedFile( string fileName )
        {
            // filePath is null when the file is missing, and it is passed on to RenderFile
            // unchanged.
            string filePath = this.GetFilePath( fileName );
            return CodeViewerHelper.RenderFile( filePath );
        }

        /// <summary>
        /// Drops every character between '&lt;' and '&gt;' by tracking a nesting count. For
        /// example, "&lt;p&gt;Hi &lt;b&gt;there&lt;/b&gt;&lt;/p&gt;" returns "Hi there". Entities
        /// are not decoded. Null or empty input gives an empty string.
        /// </summary>
        private string ParseHTML( string text )
        {
            if( !string.IsNullOrEmpty( text ) )
            {
                StringBuilder sb = new StringBuilder( text.Length );
                int nesting = 0;

                for( int i = 0; i < text.Length; i++ )
                {
                    if( text[ i ] == '<' )
                        nesting++;

                    else if( text[ i ] == '>' )
                        nesting--;

                    else if( nesting <= 0 )
                        sb.Append( text[ i ] );
                }

                return sb.ToString();
            }
            return string.Empty;
        }

        void OnExampleForm_Disposed( object sender, EventArgs e )
        {
            // Unsubscribing first detaches the node's handler from the disposed form. Clearing the
            // field then makes Form build a new instance on the next access.
            this.exampleForm.Disposed -= OnExampleForm_Disposed;
            this.exampleForm = null;
        }
    }
}
