/*
 * Reads title, artist and album from the 128-byte tag at the end of an MP3 file, and writes a JPEG
 * picture frame into the file's ID3v2 tag through the Tags library. getInfo fills the struct field
 * and returns a copy of it; attachPicture works from the path alone, so the two can be called in
 * either order.
 */
using System;
using System.IO;
using System.Text;
using Tags.ID3.ID3v2Frames.BinaryFrames;
using Tags.ID3;
namespace getCover
{
    class ID3v2
    {
        string _filePath;
        public ID3v2Info _info;
        public string filePath
        {
            set { this._filePath = value; }
            get { return this._filePath; }
        }
        public ID3v2Info info
        {
            set { this._info = value; }
            get { return this._info; }
        }

        public ID3v2(string filePath)
        {
            this._filePath = filePath;
        }

        /**
         * get artist, title, album from filePath
         */
        public ID3v2Info getInfo()
        {
            byte[] fileContent = new byte[128];
            if (!File.Exists(_filePath))
                throw new FileNotFoundException("Mp3 file is not exists", _filePath);


            using (FileStream inputFile = new FileStream(_filePath, FileMode.Open, FileAccess.Read))
            {
                // A file shorter than 128 bytes makes this seek land before the start and throw.
                inputFile.Seek(-128, SeekOrigin.End);
                inputFile.Read(fileContent, 0, 128); // The last 128 bytes of the file

                inputFile.Close();
            }

            string tagSig = Encoding.Default.GetString(fileContent, 0, 3);

            // The first three bytes must read "TAG" in any letter case; otherwise there is no
            // trailing tag and the call throws.
            if (!"TAG".Equals(tagSig, StringComparison.InvariantCultureIgnoreCase))
            {
                throw new InvalidDataException("no tags found in MP3 file");
            }

            // Fields are fixed 30-byte slots at offsets 3, 33 and 63, decoded with the system's
            // default code page; trailing whitespace is trimmed first, then trailing NUL padding.
            _info.title = Encoding.Default.GetString(fileContent, 3, 30).TrimEnd().TrimEnd(new char[] { '\0' });
            _info.artist = Encoding.Default.GetString(fileContent, 33, 30).TrimEnd().TrimEnd(new char[] { '\0' });
            _info.album = Encoding.Default.GetString(fileContent, 63, 30).TrimEnd().TrimEnd(new char[] { '\0' });

            return _info;
        }


        /**
        * 往MP3文件中添加图片
        */
        public void attachPicture(MemoryStream memoryStream)
        {
            ID3Info info = new ID3Info(_filePath, true);
            AttachedPictureFrame picture = new AttachedPictureFrame(
                 FrameFlags.None,
                 "Name",
                 TextEncodings.Iso88591,
                 "image/jpeg",
                 AttachedPictureFrame.PictureTypes.Other,
                 memoryStream
              );
            // Save writes the added frame back into the file at _filePath.
            info.ID3v2Info.AttachedPictureFrames.Add(picture);
            info.Save();

        }

        public struct ID3v2Info
        {
            public string title;
            public string artist;
            public string album;
        }
    }
}
