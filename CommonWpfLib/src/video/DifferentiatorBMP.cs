/*
 * Encodes a sequence of image files into one binary stream of frame differences, and reads such a
 * stream back frame by frame. createVideo drives pureBinaryWriting, which makes two passes over
 * the images through processPics. The first pass counts key frames so that a fixed-size offset
 * table can be reserved in the header. The second writes each frame as an empty record, a cropped
 * changed region or a whole image, then fills in the table. Reading runs startRead, then
 * readOneFrame until it returns null, with optional seeks through setPositionOnNearestKeyFrame or
 * reward, and ends with endRead; all of these share the reader and header state. ByteKeeper,
 * DiffItem and FrameExt carry pixel blocks and decoded frames.
 */
using System;
using CommonLib;
using System.Xml;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Drawing.Imaging;
using CommonLib.util;

namespace CommonWpfLib.video {
    public class DifferentiatorBMP {
        /// <summary>
        /// Type byte values written after each frame index: 0 and 1 say which encoding follows the
        /// rectangle, and 2 marks a frame that has no payload at all.
        /// </summary>
        const byte PIC_TYPE_PNG = 0;
        const byte PIC_TYPE_JPEG = 1;
        const byte PIC_TYPE_EMPTYFRAME = 2;

        /// <summary>
        /// Share of the frame area at or above which a changed region is stored as the whole image
        /// and counted as a key frame. For example, a 600x560 change in an 800x600 frame gives
        /// 336000 / 480000 = 0.7, which is a key frame.
        /// </summary>
        const double MAX_AREA = 0.7;

        public event FrameReaderDel frameRead = null;
        public event MyDelProgr progr = null;



        /// <summary>
        /// Side in pixels of the square boxes that getBitmapsDiff compares; the constructor sets it
        /// to 20.
        /// </summary>
        private int boxSize;
        Encoding enc1251 = Encoding.GetEncoding(1251);
        /// <summary>
        /// Signature written first in every file; its length also fixes the offset of the key frame
        /// table (2 + 4 + 4 = 10).
        /// </summary>
        byte[] SIGNA_BYTES = new byte[] { 32, 64 };
        private bool isReading = false;
        private BinaryReader br;
        private long filesize;
        public bool isPaused = false;
        private int framesCount;
        /// <summary>
        /// Byte offsets of the key frame records, read from the header; each offset points at a
        /// frame index, so seeking there lets readOneFrame continue normally.
        /// </summary>
        private List<long> keyFramesList;
        private int frameCurrent = 0;
        /// <summary>
        /// Checked after each image in processPics to cut a write short; createVideo resets it to
        /// false at the start of each run.
        /// </summary>
        public bool mustStop = false;

        public DifferentiatorBMP() {
            boxSize = 20;
        }

        /// <summary>
        /// инфа про фрейм в том виде, когда они уже прочитаны
        /// из списка дифов
        /// </summary>
        /// <param name="list"></param>
        public string getInfo(List<DiffItem> list) {
            List<string> listItems = new List<string>();
            foreach (DiffItem di in list) {
                listItems.Add(di.getMem());
            }
            return String.Join("\r\n", listItems.ToArray());
        }

        void writeSigna(BinaryWriter bw) {
            bw.Write(SIGNA_BYTES);
        }
        /// <summary>
        /// Encodes the whole bitmap as JPEG at quality 70.
        /// </summary>
        private byte[] getBytesOfWholePicture(Bitmap b2, String filename) {
            byte[] b = Gdi.getJpegBytesFromBitmap(b2, 70);
            return b;
        }
        /// <summary>
        /// Sums the byte sizes of the input files; createVideo divides this by the output size to
        /// get the compression ratio.
        /// </summary>
        private long getTotalStartFilesSize(String[] listOfPics) {
            long totalSize = 0;
            foreach (string s in listOfPics) {
                totalSize += new FileInfo(s).Length;
            }
            return totalSize;
        }
        private void log(String s) {
            RennefenLogger.info(s);
        }
        /// <summary>
        /// Per-image callback of processPics: the current image, the cropped difference (null when
        /// nothing changed), the file name, the changed-area ratio in the range 0 to 1, and the
        /// image's index in the list.
        /// </summary>
        delegate void ProcPicsDelegate(Bitmap b2, Bitmap bmpNew, string pureWorkFile, double rate, int frameNumber);
        private byte[] getPngBytes(Bitmap b) {
            MemoryStream ms = new MemoryStream();
            b.Save(ms, ImageFormat.Png);
            byte[] result = ms.ToArray();
            return result;
        }

        /// <summary>
        /// Writes one frame payload in the order type, length, X, Y, width, height, bytes;
        /// getFrameFromStream reads these fields back in the same order. The frame index is written
        /// by the caller before this.
        /// </summary>
        void writeRectAndBytesOfOneFrame(BinaryWriter bw, Rectangle r, byte[] barr, byte type) {
            bw.Write(type);
            bw.Write(barr.Length);
            bw.Write(r.X);
            bw.Write(r.Y);
            bw.Write(r.Width);
            bw.Write(r.Height);
            bw.Write(barr);
        }

        /// <summary>
        /// разный формат файла: полный, дифы
        /// </summary>
        /// <param name="bw"></param>
        /// <param name="bmpNew"></param>
        /// <param name="rect"></param>
        void writeFileToStream(BinaryWriter bw, Bitmap bmpNew, Rectangle rect, String dn) {
            byte[] png = getPngBytes(bmpNew);
            byte[] jpg = Gdi.getJpegBytesFromBitmap(bmpNew, 60);
            if (png.Length <= jpg.Length) {
                writeStrickInfo("png", png, jpg, rect, dn);
                writeRectAndBytesOfOneFrame(bw, rect, png, PIC_TYPE_PNG);
            } else {
                writeStrickInfo("jpg", png, jpg, rect, dn);
                writeRectAndBytesOfOneFrame(bw, rect, jpg, PIC_TYPE_JPEG);
            }
        }
        public bool IsReading {
            get {
                return isReading;
            }
        }
        public long Filesize {
            get {
                return filesize;
            }
        }
        /// <summary>
        /// Opens the file with FileShare.ReadWrite and reads the header, and only then sets
        /// isReading. readOneFrame returns null until this has run.
        /// </summary>
        public void startRead(String filename) {
            filesize = new FileInfo(filename).Length;
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            br = new BinaryReader(fs, enc1251);
            readStartOfFile();
            isReading = true;
        }

        public int FramesCount {
            get {
                return framesCount;
            }
        }
        public int FrameCurrent {
            get {
                return frameCurrent;
            }
        }
        /// <summary>
        /// Consumes the signature, then reads the frame count, the key frame count and that many
        /// 64-bit offsets. It leaves the stream at the first frame record and resets frameCurrent
        /// to 0.
        /// </summary>
        void readStartOfFile() {
            byte[] signa = br.ReadBytes(SIGNA_BYTES.Length);
            framesCount = br.ReadInt32();
            int keyFrameCount = br.ReadInt32();
            keyFramesList = new List<long>();
            for (int n = 0; n < keyFrameCount; n++) {
                long position = br.ReadInt64();
                keyFramesList.Add(position);
            }
            frameCurrent = 0;
        }
        /// <summary>
        /// Estimates a byte position by assuming frames are spread evenly over the file. For
        /// example, frame 50 of 200 in a 1,000,000-byte file gives 0.25 * 1,000,000 = 250000. It is
        /// meant as input to setPositionOnNearestKeyFrame.
        /// </summary>
        public long getAveragePosByFrameNumber(int fr) {
            double rate = (double)fr / (double)framesCount;
            long pos = (long)(filesize * rate);
            return pos;
        }
        /// <summary>
        /// Seeks to the last key frame offset that is not past the position. For example, with
        /// offsets [10, 5000, 12000], position 7000 seeks to 5000. A position before the first
        /// offset is raised to it, so the search always finds index 0 or later.
        /// </summary>
        public void setPositionOnNearestKeyFrame(long position) {
            if (position < 0 || position > filesize) {
                throw new Exception(String.Format("позиция для перехода может быть между 0 и {0}, у вас: {1}", filesize, position));
            }
            var l = keyFramesList;

            int ind = -1;
            if (position < keyFramesList[0]) position = keyFramesList[0];
            for (int n = keyFramesList.Count - 1; n >= 0; n--) {
                long posCur = keyFramesList[n];
                if (posCur <= position) {
                    ind = n;
                    break;
                }
            }
            long ttt = keyFramesList[ind];
            br.BaseStream.Seek(ttt, SeekOrigin.Begin);
        }
        public long getPosition() {
            return br.BaseStream.Position;
        }
        /// <summary>
        /// Reads one frame record. An empty-frame type reads nothing more and returns a FrameExt
        /// with no bitmap. Any other type is decoded from the byte block, and the target rectangle
        /// is put in the bitmap's Tag so the caller knows where to draw it.
        /// </summary>
        FrameExt getFrameFromStream() {
            frameCurrent = br.ReadInt32();
            byte picType = br.ReadByte();
            FrameExt fe = new FrameExt(frameCurrent);
            if (picType == PIC_TYPE_EMPTYFRAME) {
            } else {
                // первичная картинка
                int barrLength = br.ReadInt32();
                int rectX = br.ReadInt32();
                int rectY = br.ReadInt32();
                int rectWidth = br.ReadInt32();
                int rectHeighh = br.ReadInt32();
                // Rejects a negative length or one longer than the bytes left in the stream before
                // allocating and reading.
                if (barrLength < 0 || barrLength > br.BaseStream.Length - br.BaseStream.Position) {
                    throw new Exception(String.Format("неверная длина блока данных: {0}", barrLength));
                }
                byte[] picOrig = br.ReadBytes(barrLength);
                Rectangle rect = new Rectangle(rectX, rectY, rectWidth, rectHeighh);
                MemoryStream ms = new MemoryStream(picOrig);
                Bitmap bmp = new Bitmap(ms);
                bmp.Tag = rect;
                fe.bitmap = bmp;
            }
            return fe;
        }
        /// <summary>
        /// Returns null when no file is open or when PeekChar reports the end of the stream with
        /// -1; otherwise it returns the next frame.
        /// </summary>
        public FrameExt readOneFrame() {
            if (!isReading) {
                return null;
            }
            if (br.PeekChar() <= -1) return null;
            FrameExt fe = getFrameFromStream();
            return fe;
        }


        /// <summary>
        /// Rewinds to offset 0 and reparses the header, which puts the stream back at the first
        /// frame and resets the frame counter.
        /// </summary>
        public void reward() {
            if (isReading) {
                br.BaseStream.Position = 0;
                readStartOfFile();
            }
        }
        /// <summary>
        /// Builds test input: clears the folder, saves the base picture as 000.png, then saves cnt
        /// - 1 copies numbered 001 and up. Each copy has its number drawn at x = i * (width / cnt),
        /// so consecutive files differ only near that label.
        /// </summary>
        public void createPics(String basePicture, String resultFolder, int cnt = 20) {
            if (Directory.Exists(resultFolder)) Directory.Delete(resultFolder, true);
            if (!Directory.Exists(resultFolder)) Directory.CreateDirectory(resultFolder);

            Bitmap bmp1 = new Bitmap(basePicture);
            int w = bmp1.Width;
            int h = bmp1.Height;
            Graphics gr = Graphics.FromImage(bmp1);

            String outFile = Path.Combine(resultFolder, "000.png");
            bmp1.Save(outFile);
            int ellWidth = 25;
            for (int i = 1; i < cnt; i++) {
                Bitmap b = new Bitmap(bmp1);

                gr = Graphics.FromImage(b);
                gr.DrawString(i.ToString(), new Font("Arial", 34), Brushes.White, i * (bmp1.Width / cnt), 100);
                outFile = Path.Combine(resultFolder, i.ToString().PadLeft(3, '0') + ".png");
                b.Save(outFile);
            }
        }

        /// <summary>
        /// Builds test input with three kinds of change. For cnt = 20, frames 5 through 9 are plain
        /// copies with nothing drawn on them. From frame 10 (cnt / 2) the base switches to
        /// addPicture, a full-image change. The other frames get a circle and a number at x = i *
        /// (width / cnt).
        /// </summary>
        public void createPicsExt(String basePicture,String addPicture, String resultFolder, int cnt = 20) {
            if (Directory.Exists(resultFolder)) Directory.Delete(resultFolder, true);
            if (!Directory.Exists(resultFolder)) Directory.CreateDirectory(resultFolder);

            Bitmap bmp1 = new Bitmap(basePicture);
            int w = bmp1.Width;
            int h = bmp1.Height;
            Graphics gr = Graphics.FromImage(bmp1);

            String outFile = Path.Combine(resultFolder, "000.png");
            bmp1.Save(outFile);
            int ellWidth = 25;
            int startEmpty = cnt / 4;
            int stopEmpty = cnt / 4 + cnt / 5;
            int startPicChange = cnt / 2;
            for (int i = 1; i < cnt; i++) {
                if (i == cnt / 2) {
                    bmp1 = new Bitmap(addPicture);
                }

                // пустая секция
                Bitmap b = new Bitmap(bmp1);
                if (!(i >= startEmpty && i <= stopEmpty)) {
                    gr = Graphics.FromImage(b);

                    gr.FillEllipse(Brushes.Maroon,
                        new Rectangle(i * (bmp1.Width / cnt), 50, ellWidth, ellWidth));
                    gr.DrawString(i.ToString(), new Font("Arial", 20), Brushes.White, i * (bmp1.Width / cnt), 100);
                }
                outFile = Path.Combine(resultFolder, i.ToString().PadLeft(3, '0') + ".png");
                b.Save(outFile);
            }
        }

        /// <summary>
        /// Closes the reader and clears isReading; it does nothing if no file is open.
        /// </summary>
        public void endRead() {
            if (!isReading) return;
            br.Close();
            isReading = false;
        }

        /// <summary>
        /// Walks the images in pairs starting at index 1, keeping the previous bitmap in b1 and
        /// disposing it once the next one takes its place. Files with equal MD5 hashes skip the
        /// pixel comparison and are reported with a null difference and a ratio of 0. Progress is
        /// reported as n of Length - 1.
        /// </summary>
        void processPics(String[] listOfPics, Bitmap b1, ProcPicsDelegate deleg) {
            for (int n = 1; n < listOfPics.Length; n++) {
                String pureWorkFile = Path.GetFileName(listOfPics[n]);

                log(String.Format("обрабатываем {0}", pureWorkFile));

                String hash1 = CommonUtils.getMd5HashOfFile(listOfPics[n - 1]);
                String hash2 = CommonUtils.getMd5HashOfFile(listOfPics[n]);
                Bitmap bmpNew = null;
                Bitmap b2 = new Bitmap(listOfPics[n]);

                if (hash1 != hash2) { // если картинки идентичные - разницу не обрабатываем
                    bmpNew = getBitmapsDiff(b1, b2);
                }

                double rate;
                if (bmpNew != null) {
                    // The ratio compares the cropped rectangle's area with the full frame. For
                    // example, a 400x300 change in an 800x600 frame gives 120000 / 480000 = 0.25.
                    int workBitmapArea = b2.Width * b2.Height;
                    int newAreaArea = bmpNew.Width * bmpNew.Height;
                    rate = (double)newAreaArea / (double)workBitmapArea;
                } else {
                    rate = 0;
                }
                deleg.Invoke(b2, bmpNew, pureWorkFile, rate, n);
                if (bmpNew != null) bmpNew.Dispose();

                b1.Dispose();
                b1 = b2;
                if (progr != null) progr.Invoke(n, listOfPics.Length - 1);
                // When a stop is requested, the current bitmap is disposed before returning early,
                // because the final dispose after the loop is skipped.
                if (mustStop) { b1.Dispose(); return; }
            }
            b1.Dispose();
        }

        /// <summary>
        /// пишем бинарные данные с трансформацией
        /// и вставкой технологических раздекливающих полей
        /// </summary>
        /// <param name="bw"></param>
        /// <param name="listOfPics"></param>
        void pureBinaryWriting(BinaryWriter bw, String[] listOfPics) {
            // The header is the signature, the image count, the key frame count and then one
            // 64-bit offset per key frame; frame records follow it.
            writeSigna(bw);
            bw.Write(listOfPics.Length);
            long pos1 = bw.BaseStream.Position;
            // Starts at 1 because frame 0 is always written as a whole image and is the first key
            // frame.
            int keyFramesCount = 1;
            Bitmap b1 = new Bitmap(listOfPics[0]);

            // The first pass only counts frames whose change ratio reaches MAX_AREA, so that the
            // offset table can be sized before any frame is written.
            processPics(listOfPics, b1, (b2, bmpNew, pureWorkFile, rate, frameInd) => {
                if (rate >= DifferentiatorBMP.MAX_AREA) keyFramesCount++;
            });

            long pos2 = bw.BaseStream.Position;
            bw.Write(keyFramesCount);
            // Reserves zeroed space for the offsets, 8 bytes each; for example, 3 key frames take
            // 24 bytes. The real values are written at the end.
            bw.Write(new byte[keyFramesCount * 8]);
            long pos3 = bw.BaseStream.Position;
            // processPics disposed the bitmap it was given, so the first image is loaded again for
            // the second pass.
            b1 = new Bitmap(listOfPics[0]);

            var primOffsets = new List<long>();
            // The first key frame offset is taken before frame 0's index is written, so seeking
            // there lands on a complete frame record.
            primOffsets.Add(bw.BaseStream.Position);
            bw.Write(0); // позиция файла, индекса, номера фрейма
            // во время прохода клиента!!!
            writeFileToStream(bw, b1, new Rectangle(0, 0, b1.Width, b1.Height), Path.GetFileName(listOfPics[0]));
            processPics(listOfPics, b1, (b2, bmpNew, pureWorkFile, rate, frameInd) => {
                if (bmpNew == null) {
                    log("пишем пустой кадр");
                    // An empty frame is only its index and the type byte, with no length or
                    // rectangle; getFrameFromStream stops reading after the type for this case.
                    bw.Write(frameInd);
                    bw.Write(PIC_TYPE_EMPTYFRAME);
                } else {
                    log(String.Format("разница этого кадра к предыдущему: {0}", rate));
                    // A change covering at least 70% of the frame is stored as the whole new image
                    // and recorded as a key frame. The full-frame rectangle is put in Tag because
                    // it is read from there and passed to writeFileToStream.
                    if (rate >= DifferentiatorBMP.MAX_AREA) {
                        Rectangle rect = new Rectangle(0, 0, b2.Width, b2.Height);
                        bmpNew = b2;
                        bmpNew.Tag = rect;
                        // The offset is taken before the frame index is written, for the same
                        // reason as for frame 0.
                        primOffsets.Add(bw.BaseStream.Position);
                    }
                    bw.Write(frameInd);
                    Rectangle rec = (Rectangle)bmpNew.Tag;
                    writeFileToStream(bw, bmpNew, rec, pureWorkFile);
                }
            });

            // смещения первичных кадров
            if (!mustStop && primOffsets.Count != keyFramesCount) {
                throw new Exception("не совпадает количество ключевых кадров в первом и втором проходе");
            }
            if (!mustStop) {
                // The offset table starts after the 2 signature bytes and the two 32-bit counts,
                // which is byte 10.
                int pos = SIGNA_BYTES.Length + 4 + 4;
                bw.Seek(pos, SeekOrigin.Begin);
                for (int n = 0; n < primOffsets.Count; n++) {
                    bw.Write(primOffsets[n]);
                }
            }

        }


        /// <param name="docProject">используется при сохранении дифа</param>
        public String createVideo(String resultFileName, String[] listOfPics, XmlDocument docProject) {
            mustStop = false;
            String realFn = resultFileName;
            resultFileName += ".tmp";

            if (listOfPics == null || listOfPics.Length == 0 || listOfPics.Length == 1) throw new Exception("пустой список файлов или в нем только один файл!");
            RennefenLogger.info("");
            RennefenLogger.info("============== начинаем создавать файл: " + resultFileName);
            RennefenLogger.info("папка " + Path.GetDirectoryName(listOfPics[0]));
            RennefenLogger.info("количество файлов: " + listOfPics.Length);

            // Strings are not written here; the encoding matters only for character-level
            // operations on the writer.
            BinaryWriter bw = new BinaryWriter(new FileStream(resultFileName, FileMode.Create), enc1251);
            try {
                pureBinaryWriting(bw, listOfPics);

                bw.Flush();
                bw.Close();
            } finally {
                if (bw != null) bw.Dispose();
            }

            if (!mustStop) {
                // Any existing file with the final name is deleted first, because File.Move does
                // not overwrite.
                if (File.Exists(realFn)) File.Delete(realFn);
                File.Move(resultFileName, realFn);
                resultFileName = realFn;

                RennefenLogger.info("файл сохранен: " + resultFileName);
                long resultSize = new FileInfo(resultFileName).Length;
                String resSizeS = FileUtils.verboseFileSize(resultSize);
                long totalInFilesSize = getTotalStartFilesSize(listOfPics);
                String inSizeS = FileUtils.verboseFileSize(totalInFilesSize);
                double rate = (double)totalInFilesSize / (double)resultSize;
                String s = String.Format("\r\nисходные: {0},\r\nрезультатный:{1},\r\nотношение: {2}" +
                    "\r\nкадров: {3}\r\n{4}", inSizeS, resSizeS, rate, listOfPics.Length, GetType().Name);
                RennefenLogger.info(s);

                return s;
            } else {
                return null;
            }
        }

        private void writeStrickInfo(String tp, byte[] png, byte[] jpg, Rectangle rect, String dn) {
            log(String.Format("файл {0}, пишем {1} (png:{2}, jpg:{3}), R: {4}, S: {5}",
                dn, tp, png.Length, jpg.Length, rect, rect.Width * rect.Height));
        }

        /// <summary>
        /// Splits the images into boxSize squares and keeps those with any differing pixel. It
        /// crops the bounding rectangle of those boxes from b2 into a 24-bit bitmap whose Tag holds
        /// that rectangle. It returns null when every box matches.
        /// </summary>
        public Bitmap getBitmapsDiff(Bitmap b1, Bitmap b2) {
            if (b1.Width != b2.Width || b1.Height != b2.Height) throw new Exception("не совпадают размеры картинок");

            int bs = boxSize;

            int h = b1.Height;
            int hc = h / bs;
            int wc = b1.Width / bs;
            int missingHeight = bs * hc;
            int missingWidth = bs * wc;
            // Adds a partial row or column when the size is not a multiple of the box size. For
            // example, a width of 105 with 20-pixel boxes gives 5 full columns plus 1, and the
            // last column is 20 - (120 - 105) = 5 pixels wide.
            if (missingHeight != b1.Height) hc++;
            if (missingWidth != b1.Width) wc++;
            List<Rectangle> listRects = new List<Rectangle>();
            for (int n = 0; n < hc; n++) {
                for (int m = 0; m < wc; m++) {
                    int boxWidth = bs;
                    int boxHeight = bs;
                    if (m == wc - 1 && bs * wc - b1.Width != 0) {
                        boxWidth = bs - (bs * wc - b1.Width);
                    }
                    if (n == hc - 1 && bs * hc - b1.Height != 0) {
                        boxHeight = bs - (bs * hc - b1.Height);
                    }
                    Rectangle rec1 = new Rectangle(m * bs, n * bs, boxWidth, boxHeight);
                    bool isEq = isBitmapsEqual(b1, b2, rec1);
                    if (!isEq) {
                        listRects.Add(rec1);
                    }
                }
            }

            if (listRects.Count > 0) {
                RennefenLogger.info(String.Format("количество разниц размером {0}x{0}: {1}", bs, listRects.Count));
                Rectangle commonRect = getCommonRect(listRects);

                Bitmap b = new Bitmap(commonRect.Width, commonRect.Height, PixelFormat.Format24bppRgb);
                Graphics gr = Graphics.FromImage(b);
                // Copies only the changed region of b2 into the top-left corner of the new bitmap,
                // so the bitmap's pixel (0,0) matches commonRect's origin.
                gr.DrawImage(b2, 0, 0, commonRect, GraphicsUnit.Pixel);
                b.Tag = commonRect;
                return b;
            } else {
                RennefenLogger.info("не нашлось разниц между картинками");
            }
            return null;
        }
        /// <summary>
        /// Returns the smallest rectangle that covers all the given boxes. For example,
        /// (20,0,20,20) and (60,40,20,20) give minX 20, minY 0, maxX 80, maxY 60, so the result is
        /// (20,0,60,60).
        /// </summary>
        Rectangle getCommonRect(List<Rectangle> listRects) {
            int minX = 10000;
            int minY = 10000;
            int maxX = 0;
            int maxY = 0;
            foreach (Rectangle r in listRects) {
                if (r.X < minX) minX = r.X;
                if (r.Y < minY) minY = r.Y;
                if (r.X + r.Width > maxX) maxX = r.X + r.Width;
                if (r.Y + r.Height > maxY) maxY = r.Y + r.Height;
            }
            Rectangle result = new Rectangle(minX, minY, maxX - minX, maxY - minY);
            return result;
        }
        /// <summary>
        /// Copies the rectangle row by row as 4 bytes per pixel in B, G, R, A order, then
        /// compresses the copy. For example, a 20x20 box gives 1600 bytes before compression.
        /// </summary>
        public ByteKeeper getArrayFromBitmap(Bitmap bitmap1, Rectangle rec1) {
            int inc = 4;
            byte[] barr = new byte[rec1.Width * rec1.Height * inc];
            int i = 0;
            for (int row = rec1.Y; row < rec1.Y + rec1.Height; row++) {
                for (int col = rec1.X; col < rec1.X + rec1.Width; col++) {
                    Color c = bitmap1.GetPixel(col, row);
                    barr[i] = c.B;
                    barr[i + 1] = c.G;
                    barr[i + 2] = c.R;
                    barr[i + 3] = c.A;
                    i += inc;
                }
            }
            byte[] result = getZipedBarr(barr);
            return new ByteKeeper { barr = result, rect = rec1 };
        }
        /// <summary>
        /// Packs the bytes as a single in-memory entry named "a" and passes compression level 5 to
        /// ZipUtils.
        /// </summary>
        byte[] getZipedBarr(byte[] barr) {
            var mf = new MemoryFile("a", barr);
            byte[] arrZiped = ZipUtils.zipToMemory(new List<MemoryFile> { mf }, 5);
            return arrZiped;
        }
        /// <summary>
        /// Compares full ARGB values pixel by pixel inside the rectangle and stops at the first
        /// mismatch.
        /// </summary>
        private bool isBitmapsEqual(Bitmap b1, Bitmap b2, Rectangle rec1) {
            for (int row = rec1.Y; row < rec1.Y + rec1.Height; row++) {
                for (int col = rec1.X; col < rec1.X + rec1.Width; col++) {
                    Color c1 = b1.GetPixel(col, row);
                    Color c2 = b2.GetPixel(col, row);
                    int i1 = c1.ToArgb();
                    if (c1.ToArgb() != c2.ToArgb()) return false;
                }
            }
            return true;
        }
    }
    /// <summary>
    /// хранитель битов и позиции на картинке
    /// </summary>
    public class ByteKeeper {
        public byte[] barr { get; set; }
        public Rectangle rect { get; set; }
        public int Width {
            get {
                return rect.Width;
            }
        }

    }
    /// <summary>
    /// цепочка одновременных диффов от одного края до другого
    /// </summary>
    public class DiffItem {
        public const byte REC_TYPE_DIFFS = 2;
        public const byte REC_TYPE_ORIGBYTES = 1;
        public const byte REC_TYPE_EMPTYFRAME = 0;

        private List<ByteKeeper> list = null;
        private ByteKeeper bk = null;

        public DiffItem(ByteKeeper _bk) {
            bk = _bk;
        }
		
        public DiffItem(List<ByteKeeper> list_) {
            list = list_;
        }

        /// <summary>
        /// Writes the record type, the keeper count and then X, Y, width, height, byte length and
        /// bytes for each keeper.
        /// </summary>
        public void writeBinary(BinaryWriter bw) {
            RennefenLogger.info(String.Format("пишем цепочку дифов. тип:{0}, кол-во: {1}", REC_TYPE_DIFFS, list.Count));
            bw.Write(REC_TYPE_DIFFS);
            bw.Write(list.Count);
            foreach (ByteKeeper bk in list) {
                RennefenLogger.info(String.Format("пишем массив байтов. координаты:{0}, длина: {1}", bk.rect, bk.barr.Length));
                bw.Write(bk.rect.X);
                bw.Write(bk.rect.Y);
                bw.Write(bk.rect.Width);
                bw.Write(bk.rect.Height);
                bw.Write(bk.barr.Length);
                bw.Write(bk.barr);
            }

        }

        /// <summary>
        /// Starts reading at the keeper count, so the type byte that writeBinary puts first must
        /// already have been consumed. Each length is checked against the bytes left in the stream
        /// before reading.
        /// </summary>
        public static DiffItem readBinary(BinaryReader br) {
            List<ByteKeeper> list = new List<ByteKeeper>();
            int keepersCount = br.ReadInt32();
            for (int n = 0; n < keepersCount; n++) {
                int rectX = br.ReadInt32();
                int rectY = br.ReadInt32();
                int width = br.ReadInt32();
                int height = br.ReadInt32();
                int barrLength = br.ReadInt32();
                if (barrLength < 0 || barrLength > br.BaseStream.Length - br.BaseStream.Position) {
                    throw new Exception(String.Format("неверная длина блока данных: {0}", barrLength));
                }
                byte[] barr = br.ReadBytes(barrLength);

                ByteKeeper bk = new ByteKeeper();
                bk.barr = barr;
                bk.rect = new Rectangle(rectX, rectY, width, height);
                list.Add(bk);
            }
            DiffItem result = new DiffItem(list);
            return result;
        }

        public List<ByteKeeper> getList() {
            return list;
        }

        /// <summary>
        /// For the list form it returns the total byte count and the number of blocks, for example
        /// "3000 (2)"; for the single form it returns only the byte length.
        /// </summary>
        public string getMem() {
            if (bk == null) {
                int total = 0;
                foreach (ByteKeeper bk in list) {
                    total += bk.barr.Length;
                }
                return total.ToString() + " (" + list.Count.ToString() + ")";
            } else {
                return bk.barr.Length.ToString();
            }
        }
    }

    /// <summary>
    /// Returned by readOneFrame; bitmap is null for an empty frame and otherwise has its target
    /// rectangle in Tag.
    /// </summary>
    public class FrameExt {
        public Bitmap bitmap { get; set; }
        public int frameNumber { get; set; }
        public bool end { get; set; }
        public FrameExt(int numb) {
            frameNumber = numb;
        }
    }
}
