// Stand-in for the Tags ID3 library, which no registry serves: only the members that
// src/ID3v2.cs calls, with the ID3v2 work handed to TagLibSharp.
using System.Collections.Generic;
using System.IO;
using Tags.ID3.ID3v2Frames.BinaryFrames;

namespace Tags.ID3
{
    public enum FrameFlags { None }

    public enum TextEncodings { Iso88591 }

    public class ID3v2Tag
    {
        public List<AttachedPictureFrame> AttachedPictureFrames = new List<AttachedPictureFrame>();
    }

    public class ID3Info
    {
        private string _filePath;
        public ID3v2Tag ID3v2Info = new ID3v2Tag();

        /// <summary>
        /// Unlike the Tags library, where loadData makes it read the file's tags, this stub keeps
        /// only the path, so ID3v2Info starts empty; the file is first opened in Save, through
        /// TagLibSharp.
        /// </summary>
        public ID3Info(string filePath, bool loadData)
        {
            this._filePath = filePath;
        }

        // Adds each new picture frame to the file's ID3v2 tag; the frames already there stay.
        public void Save()
        {
            using (TagLib.File file = TagLib.File.Create(_filePath, TagLib.ReadStyle.None))
            {
                TagLib.Id3v2.Tag tag = (TagLib.Id3v2.Tag)file.GetTag(TagLib.TagTypes.Id3v2, true);
                foreach (AttachedPictureFrame frame in ID3v2Info.AttachedPictureFrames)
                {
                    TagLib.Id3v2.AttachmentFrame picture = new TagLib.Id3v2.AttachmentFrame();
                    picture.Description = frame.Description;
                    picture.MimeType = frame.MIMEType;
                    picture.Type = (TagLib.PictureType)frame.PictureType;
                    picture.TextEncoding = TagLib.StringType.Latin1;
                    picture.Data = new TagLib.ByteVector(frame.Data.ToArray());
                    tag.AddFrame(picture);
                }
                file.Save();
            }
        }
    }
}

namespace Tags.ID3.ID3v2Frames.BinaryFrames
{
    public class AttachedPictureFrame
    {
        // Numbered as ID3v2's picture types.
        public enum PictureTypes { Other = 0 }

        public string Description;
        public string MIMEType;
        public PictureTypes PictureType;
        public MemoryStream Data;

        public AttachedPictureFrame(FrameFlags flags, string description, TextEncodings textEncoding,
            string mimeType, PictureTypes pictureType, MemoryStream data)
        {
            this.Description = description;
            this.MIMEType = mimeType;
            this.PictureType = pictureType;
            this.Data = data;
        }
    }
}
