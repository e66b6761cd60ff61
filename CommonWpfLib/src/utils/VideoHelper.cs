/*
 * Writes and reads a binary container in this order: the signature bytes, an Int32 block count,
 * one Int32 length per block, and then the block bytes back to back. For the two blocks in
 * writeBytes (3 and 4 bytes), that is 5 + 4 + 8 + 7 = 24 bytes. The file path comes from the
 * constructor and is shared by both methods.
 */
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Drawing;

namespace CommonWpfLib.utils {

    public class VideoHelper {
        const string signa = "ABZdc";
        string s;
        Encoding enc1251 = Encoding.GetEncoding(1251);

        public VideoHelper(string s1) {
            s = s1;
        }

        /// <summary>
        /// Casts each char straight to a byte, keeping only its low 8 bits. The ASCII signature
        /// therefore gives one byte per character.
        /// </summary>
        private byte[] GetBytes(string str) {
            List<byte> lb = new List<byte>();
            foreach (var sym in str) {
                lb.Add((byte)sym);
                    
            }
            return lb.ToArray();
        }

        /// <summary>
        /// Reads fields in the same order writeBytes writes them. The signature's length is taken
        /// from the constant, not from the file.
        /// </summary>
        public void readBytes()
        {            
            byte[] ar = File.ReadAllBytes(s);

            // BinaryReader reads each Int32 as 4 little-endian bytes, which matches BinaryWriter.
            BinaryReader b = new BinaryReader(new FileStream(s, FileMode.Open), enc1251);
            byte[] sign = b.ReadBytes(signa.Length);
            int count = b.ReadInt32();
            List<int> len = new List<int>();
            for (int i = 0; i < count; i++)
            {
                len.Add(b.ReadInt32());
            }
            List<byte[]> lb = new List<byte[]>();
            for ( int i=0; i<len.Count; i++)
            {
                byte[] bb = b.ReadBytes(len[i] );
            }

            b.Close();
        }

        public void differ()
        {
            string p1 = @"c:\0\render\10000.png";
            string p2 = @"c:\0\render\10020.png";

            Bitmap bm1 = new Bitmap(p1);
            var c1 = bm1.GetPixel(700, 0);

            byte[] ar1 = File.ReadAllBytes(p1);
            byte[] ar2 = File.ReadAllBytes(p2);

            
        
        }

        public void writeBytes() {

            List<byte[]> lba = new List<byte[]>();
            lba.Add(new byte[] { 1, 2, 3 });
            lba.Add(new byte[] { 10, 20, 30, 40 });
            // FileMode.Create overwrites any existing file at the path.
            BinaryWriter b = new BinaryWriter(new FileStream(s, FileMode.Create), enc1251);
            
            var barr = GetBytes(signa);
            int k = 4*lba.Count + signa.Length;                                    
                        
            // Write(byte[]) writes only the raw bytes, with no length prefix. The reader relies on
            // the signature's fixed length.
            b.Write(barr);
            b.Write(lba.Count);
            
            // All lengths come before any data, so a reader can size each block before reading it.
            foreach( var ba in lba ) {
                var ar = ba;
                b.Write(ar.Length);                
            }                        
            foreach (var ba in lba)
            {
                var ar = ba;
                b.Write(ar);
            }
            b.Flush();

            b.Close();
        }
    }
}
