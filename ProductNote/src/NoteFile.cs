namespace ProductNote
{
    /// <summary>
    /// This object contains data about files in note.
    /// </summary>
    public struct NoteFile
    {
        /// <summary>
        /// Identificator of file in table OtherFiles.
        /// </summary>
        public int FileId;

        /// <summary>
        /// File name.
        /// </summary>
        public string FileName;

        /// <summary>
        /// File extension.
        /// </summary>
        public string FileExt;

        /// <summary>
        /// Identificator of file in table BinaryFiles.
        /// </summary>
        public int? BinaryFileId;

        /// <summary>
        /// File size.
        /// </summary>
        public float Size;

        /// <summary>
        /// This variable will be true if file attached to note.
        /// </summary>
        public bool isInnerFile;

        /// <summary>
        /// Identificator of note.
        /// </summary>
        public int NoteId;


        /// <summary>
        /// Being a struct, it is copied on assignment and boxing, so a change to a copy, such as a
        /// grid row's Tag, does not reach the original.
        /// </summary>
        public NoteFile(int _FileId, string _FileName, string _FileExt, int? _BinaryFileId, float _Size, bool _isInnerFile, int _NoteId)
        {
            this.FileId = _FileId;
            this.FileName = _FileName;
            this.FileExt = _FileExt;
            this.BinaryFileId = _BinaryFileId;
            // FileInfoForm reads Size as kilobytes and shows megabytes above 1024.
            this.Size = _Size;
            this.isInnerFile = _isInnerFile;
            this.NoteId = _NoteId;
        }
    }
}
