using System.IO;
using Aspose.Email.Mapi;

namespace RaldaZo
{
    /// <summary>
    /// A folder on disk that holds messages as MSG files, numbered in the order they are added.
    /// </summary>
    public class Folder
    {
        public Folder(string path)
        {
            FolderPath = path;
        }

        public string FolderPath { get; private set; }

        public void CreateAsNewItemContainer()
        {
            Directory.CreateDirectory(FolderPath);
        }

        public void AddMessage(MapiMessage message)
        {
            message.Save(Path.Combine(FolderPath, (Directory.GetFiles(FolderPath).Length + 1) + ".msg"));
        }
    }
}
