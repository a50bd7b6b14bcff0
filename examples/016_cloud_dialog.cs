// Gives the cloud file dialog service a navigation over a local folder.
// Run from the repository root: csharp -r:out/038_BraraLixInterfaces.dll -r:out/016_BraraLix.dll examples/016_cloud_dialog.cs
using System.IO;
using System.Threading.Tasks;
using BraraLix.Interfaces;

class LocalItem : IFileSystemItem
{
    public LocalItem(FileSystemInfo info) { Info = info; }
    public FileSystemInfo Info { get; }
    public bool IsFolder => Info is DirectoryInfo;
    public string Name => Info.Name;
    public DateTime LastModified => Info.LastWriteTimeUtc;
    public long Size => (Info as FileInfo)?.Length ?? 0;
}

class LocalFolderNavigation : IFileSystemNavigation
{
    public LocalFolderNavigation(string root) { Root = new LocalItem(new DirectoryInfo(root)); }
    public LocalItem Root { get; }
    public Task<List<IFileSystemItem>> ListFolderAsync(IFileSystemItem parentItem)
    {
        var dir = (DirectoryInfo)((LocalItem)(parentItem ?? Root)).Info;
        return Task.FromResult(dir.GetFileSystemInfos().Select(i => (IFileSystemItem)new LocalItem(i)).ToList());
    }
}

var folder = Path.Combine(Path.GetTempPath(), "cloud-dialog-example");
var plans = Directory.CreateDirectory(Path.Combine(folder, "plans"));
File.WriteAllText(Path.Combine(folder, "site.dwg"), "drawing");
var nav = new LocalFolderNavigation(folder);
foreach (var item in nav.ListFolderAsync(null).Result.OrderBy(i => i.Name))
    Console.WriteLine((item.IsFolder ? "folder " : "file   ") + item.Name);

// The service's type names WPF's Window, which Mono's script compiler cannot load: it is made and
// called through reflection. Under Mono, which has no WPF, making it fails and the script says so.
try
{
    var service = Activator.CreateInstance(Type.GetType("BraraLix.Services.CloudFilesDialogService, 016_BraraLix", true));
    var result = (OpenResult)service.GetType().GetMethod("ShowOpenDialog")
        .Invoke(service, new object[] { nav, null, null, new List<IFileSystemItem> { nav.Root } });
    Console.WriteLine(result == null ? "cancelled" : "opened " + result.SelectedFile.Name);
}
catch (Exception ex)
{
    var cause = ex is System.Reflection.TargetInvocationException ? ex.InnerException : ex;
    if (!(cause is TypeLoadException || cause is FileNotFoundException))
        throw;
    Console.WriteLine("The dialog is a WPF window, which cannot be made on this runtime: " + cause.Message);
}
