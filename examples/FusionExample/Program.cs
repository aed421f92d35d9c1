// A minimal Fusion plug-in, one plain-text document type, driven the way the IDE calls a plug-in:
// load events, RegisterTypes, the document type list, a new document, then LoadDocument.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Fusion;

namespace FusionExample
{
    class TextPlugin : IPlugin
    {
        public event PluginLoadBeginEventHandler OnLoadBegin;
        public event PluginLoadEndEventHandler OnLoadEnd;
        public event PluginUnloadBeginEventHandler OnUnloadBegin;
        public event PluginUnloadEndEventHandler OnUnloadEnd;

        public TextPlugin()
        {
            DocumentTypeList = new List<IDocumentType> { new TextDocumentType(this) };
        }

        public Guid Id { get { return new Guid("2f0c8f3e-5d0b-4a57-9f4a-1c2b3d4e5f60"); } }
        public string Name { get { return "Text plug-in"; } }
        public string Version { get { return "1"; } }
        public List<IDocumentType> DocumentTypeList { get; private set; }
        public List<string> SupportedDocuments { get { return new List<string> { ".txt" }; } }

        public void RaiseLoad()
        {
            if (OnLoadBegin != null) OnLoadBegin();
            if (OnLoadEnd != null) OnLoadEnd();
        }

        public void RegisterTypes(IAssetManager globalAssetManager)
        {
            foreach (IDocumentType type in DocumentTypeList)
                globalAssetManager.RegisterType(type.TypeID, type);
        }

        public IDocument LoadDocument(IProject project, string fileName)
        {
            if (!SupportedDocuments.Contains(Path.GetExtension(fileName)))
                return null;
            TextDocument document = (TextDocument)DocumentTypeList[0].CreateObject();
            document.Open(fileName, DocumentTypeList[0], null, project);
            return document;
        }
    }

    class TextDocumentType : IDocumentType
    {
        public TextDocumentType(IPlugin plugin) { Plugin = plugin; }

        public IPlugin Plugin { get; private set; }
        public Guid Id { get { return TypeID; } }
        public Guid TypeID { get { return new Guid("8d1e2f3a-4b5c-4d6e-8f70-a1b2c3d4e5f6"); } }
        public string Name { get { return "Text document"; } }
        public string Comment { get { return "Plain text"; } }
        public string Version { get { return "1"; } }
        public IObject CreateObject() { return new TextDocument(); }
    }

    class TextDocument : IDocument
    {
        string _Name = "Untitled.txt";
        string _FileName;
        string _Text = string.Empty;
        IDocumentType _Type;
        IProject _Project;

        public override string Name { get { return _Name; } set { _Name = value; } }
        public override Guid Id { get; } = Guid.NewGuid();
        public override bool Editable { get { return true; } }
        public override AssetType Type { get { return AssetType.Document; } }
        public override Guid TypeId { get { return _Type.TypeID; } }
        public override ISourceControlItem SourceControlItem { get; set; }
        public override IWindow DocumentWindow { get; set; }
        public override IDocumentType DocumentType { get { return _Type; } set { _Type = value; } }
        public override IPlugin Plugin { get { return _Type.Plugin; } }
        public override string Version { get { return "1"; } }
        public override string LocalFileName { get { return _FileName; } }
        public override UserControl Control { get { return null; } }
        public override bool Modified { get; set; }
        public override bool CanSave { get { return true; } }
        public override string FileExtension { get { return ".txt"; } }
        public override string DialogFilter { get { return "Text (*.txt)|*.txt"; } }
        public override IProject Project { get { return _Project; } }
        public string Text { get { return _Text; } }

        public override bool LoadFromProjectFile(Stream s, object tag) { _Text = new StreamReader(s).ReadToEnd(); return true; }
        public override bool SaveInProjectFile(Stream s) { return Save(s); }
        public override void Export(Stream fs) { Save(fs); }
        public override void Import(Stream fs, IAssetManager globalAssetManager) { LoadFromProjectFile(fs, null); }
        public override void OnActionRequested(ActionRequest request) { }

        public override void New(IPlugin plugin, IDocumentType documentType, IWindow window, IProject project)
        {
            _Type = documentType;
            DocumentWindow = window;
            _Project = project;
        }

        public override void Open(string name, IDocumentType documentType, IWindow window, IProject project)
        {
            New(documentType.Plugin, documentType, window, project);
            _FileName = name;
            _Name = Path.GetFileName(name);
            using (FileStream s = File.OpenRead(name))
                LoadFromProjectFile(s, null);
        }

        public override void Close() { Close(false); }
        public override void Close(bool ForceClosure) { }

        public override bool Save(Stream s)
        {
            StreamWriter writer = new StreamWriter(s);
            writer.Write(_Text);
            writer.Flush();
            Modified = false;
            return true;
        }
    }

    /// <summary>The IDE's asset manager, reduced to the type registry this example uses.</summary>
    class TypeRegistry : IAssetManager
    {
        public Dictionary<Guid, IType> Types = new Dictionary<Guid, IType>();

        public void RegisterType(Guid guid, IType type) { Types[guid] = type; }
        public IObject CreateObjectByGuid(Guid guid) { return Types[guid].CreateObject(); }
        public void Add(IObject asset) { throw new NotSupportedException(); }
        public IObject Import(IProject project, string name) { throw new NotSupportedException(); }
        public void RegisterObject(Guid guid, IObject obj) { throw new NotSupportedException(); }
        public IObject GetObject(Guid guid) { throw new NotSupportedException(); }
        public int Count { get { return 0; } }
        public IObject this[int index] { get { throw new NotSupportedException(); } }
        public IObject this[string name] { get { throw new NotSupportedException(); } }
        public void Save(Stream fs) { throw new NotSupportedException(); }
        public void Load(Stream fs, IProject project) { throw new NotSupportedException(); }
    }

    static class Program
    {
        static void Main()
        {
            TextPlugin plugin = new TextPlugin();
            plugin.OnLoadEnd += () => Console.WriteLine("Loaded plug-in {0} version {1}", plugin.Name, plugin.Version);
            plugin.RaiseLoad();

            TypeRegistry registry = new TypeRegistry();
            plugin.RegisterTypes(registry);
            foreach (IDocumentType type in plugin.DocumentTypeList)
                Console.WriteLine("Document type: {0} ({1})", type.Name, type.Comment);

            IDocument created = (IDocument)registry.CreateObjectByGuid(plugin.DocumentTypeList[0].TypeID);
            created.New(plugin, plugin.DocumentTypeList[0], null, null);
            Console.WriteLine("New document: {0}, a {1}", created.Name, created.DocumentType.Name);

            string file = Path.Combine(Path.GetTempPath(), "fusion-example.txt");
            File.WriteAllText(file, "Hello from a Fusion document.");
            TextDocument loaded = (TextDocument)plugin.LoadDocument(null, file);
            Console.WriteLine("Loaded {0}: \"{1}\"", loaded.Name, loaded.Text);
            Console.WriteLine("LoadDocument of a .png: {0}", plugin.LoadDocument(null, "picture.png") == null ? "null (not supported)" : "a document");
            File.Delete(file);
        }
    }
}
