// Stand-in for the object models of the Office hosts Word, Excel, PowerPoint, Access and FrontPage
// (their version-neutral interops), host programs that can't be had here. Only what MelmeLin's
// AddinModule reads: the active document, workbook, presentation or database and its Path and
// FullName. Whoever plays the host opens the file; a document that was never saved has a bare name
// and an empty Path, as in Office.
using System;

namespace Word
{
    public interface _Application
    {
        Window ActiveWindow { get; }
    }

    public class Application : _Application
    {
        public Window ActiveWindow { get; private set; }

        /// <summary>Opens a document (a full file name, or a bare name such as "Document1" for a new one) in a new active window.</summary>
        public Document Open(string fullName)
        {
            Document document = new Document(fullName);
            ActiveWindow = new Window(new Selection(document));
            return document;
        }
    }

    public class Window
    {
        public Window(Selection selection)
        {
            Selection = selection;
        }

        public Selection Selection { get; private set; }
    }

    public class Selection
    {
        public Selection(Document document)
        {
            Document = document;
        }

        public Document Document { get; private set; }
    }

    public class Document : Office.HostFile
    {
        public Document(string fullName) : base(fullName)
        {
        }
    }
}

namespace Excel
{
    public interface _Application
    {
        Workbook ActiveWorkbook { get; }
    }

    public class Application : _Application
    {
        public Workbook ActiveWorkbook { get; private set; }

        public Workbook Open(string fullName)
        {
            ActiveWorkbook = new Workbook(fullName);
            return ActiveWorkbook;
        }
    }

    public class Workbook : Office.HostFile
    {
        public Workbook(string fullName) : base(fullName)
        {
        }
    }
}

namespace PowerPoint
{
    public interface _Application
    {
        Presentation ActivePresentation { get; }
    }

    public class Application : _Application
    {
        public Presentation ActivePresentation { get; private set; }

        public Presentation Open(string fullName)
        {
            ActivePresentation = new Presentation(fullName);
            return ActivePresentation;
        }
    }

    public class Presentation : Office.HostFile
    {
        public Presentation(string fullName) : base(fullName)
        {
        }
    }
}

namespace Access
{
    public interface _Application
    {
        CurrentProject CurrentProject { get; }
    }

    public class Application : _Application
    {
        public CurrentProject CurrentProject { get; private set; }

        public CurrentProject OpenCurrentDatabase(string fullName)
        {
            CurrentProject = new CurrentProject(fullName);
            return CurrentProject;
        }
    }

    public class CurrentProject : Office.HostFile
    {
        public CurrentProject(string fullName) : base(fullName)
        {
        }
    }
}

namespace FrontPage
{
    public interface _Application
    {
    }
}

namespace Office
{
    /// <summary>An open file of a host: Path is its folder, "" while it was never saved.</summary>
    public class HostFile
    {
        public HostFile(string fullName)
        {
            int cut = fullName.LastIndexOfAny(new char[] { '\\', '/' });
            FullName = fullName;
            Path = cut < 0 ? "" : fullName.Substring(0, cut);
        }

        public string Path { get; private set; }

        public string FullName { get; private set; }
    }
}
