/// <summary>
/// Holds a file's name, MD5 string and size as plain fields.
/// </summary>
class UpdateFileInfo
    {
        public string FileName;
        public string MD5;
        public int FileSize;
    }
