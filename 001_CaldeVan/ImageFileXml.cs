/*
 * Reads and writes a per-folder XML file that records an image count with its latest write and
 * creation times, plus a list of image file names with their hashes. The readers scan forward with
 * XmlReader, while saving loads the existing file as an XmlDocument (or builds a new one),
 * replaces the ImageCount and ImageFiles children, and saves it back. Failures are caught and
 * passed to WriteException rather than thrown. A failed save resets the stored count to zero, and
 * a file that cannot be loaded or cleared is deleted. Timestamps round-trip through one
 * invariant-culture, millisecond-precision format, and empty or unparseable values become
 * DateTime.MinValue.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;


namespace Melrania.CaldeVan
{
    /// <summary>
    /// Holds the count and latest timestamps stored on the ImageCount element;
    /// GetDiscFilesImageHeaderInfo builds the same shape from files on disk so the two can be
    /// compared field by field.
    /// </summary>
    public class ImageHeaderInfo
    {
        public int ImageCount { get; set; }
        public DateTime LastCreationTime { get; set; }
        public DateTime LastWriteTime { get; set; }
    }

    public static class ImageFileXml
    {
        /// <summary>
        /// Carries no time zone, so a parsed value comes back with unspecified kind, and anything
        /// below a millisecond is dropped.
        /// </summary>
        private static string XmlDateTimeFormat = "yyyy-MM-dd HH:mm:ss.fff";

        #region public methods

        /// <summary>
        /// Returns null when the file is missing, when no ImageCount element with attributes is
        /// found, or when an exception occurs before the object is created.
        /// </summary>
        public static ImageHeaderInfo ReadXmlHeaderInfo(string xmlFilePath)
        {
            ImageHeaderInfo imageFileInfo = null;
            if (File.Exists(xmlFilePath))
            {
                XmlReader xmlReader = null;
                try
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.ConformanceLevel = ConformanceLevel.Document;
                    settings.IgnoreWhitespace = true;
                    settings.IgnoreComments = true;

                    xmlReader = XmlReader.Create(xmlFilePath, settings);
                    // Skips the XML declaration and positions the reader on the root element.
                    xmlReader.MoveToContent();

                    // Finds the first ImageCount element anywhere after the root; an element
                    // without attributes, such as the empty one CreateXmlFile writes, yields null.
                    if (xmlReader.ReadToFollowing("ImageCount") && xmlReader.AttributeCount > 0)
                    {
                        imageFileInfo = new ImageHeaderInfo();

                        // A missing or badly formatted attribute becomes DateTime.MinValue rather
                        // than an error.
                        imageFileInfo.LastWriteTime = ParseDateTimeExact(xmlReader.GetAttribute("LastWriteTime"));
                        imageFileInfo.LastCreationTime = ParseDateTimeExact(xmlReader.GetAttribute("LastCreationTime"));

                        // Moves to the element's first child; an empty element has no text node,
                        // so ImageCount stays 0, and non-numeric text also gives 0.
                        xmlReader.Read();
                        if (xmlReader.NodeType == XmlNodeType.Text)
                        {
                            imageFileInfo.ImageCount = ConvertToInt32(xmlReader.Value);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // If the exception comes after the object was created, the partly filled
                    // object is still returned.
                    WriteException(ex, "ReadXmlHeaderInfo");
                }
                finally
                {
                    try
                    {
                        // Cleanup sits in its own try so a failure while closing cannot escape the
                        // finally block.
                        if (xmlReader != null) { xmlReader.Close(); xmlReader.Dispose(); }
                    }
                    // ReSharper disable once EmptyGeneralCatchClause
                    catch (Exception)
                    {
                    }
                    xmlReader = null;
                }
            }

            return imageFileInfo;
        }

        /// <summary>
        /// Returns null when the file is missing, an empty list when it has no entries, and on an
        /// exception the images read up to that point.
        /// </summary>
        public static System.Collections.Generic.IList<WebImage> ReadXmlWebImages(string xmlFilePath,
            string directoryName)
        {
            System.Collections.Generic.List<WebImage> webImages = null;
            if (File.Exists(xmlFilePath))
            {
                XmlReader xmlReader = null;
                try
                {
                    webImages = new System.Collections.Generic.List<WebImage>();

                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.ConformanceLevel = ConformanceLevel.Document;
                    settings.IgnoreWhitespace = true;
                    settings.IgnoreComments = true;

                    xmlReader = XmlReader.Create(xmlFilePath, settings);
                    xmlReader.MoveToContent();

                    // Visits each ImageWithHash element in document order, wherever it sits below
                    // the root.
                    while (xmlReader.ReadToFollowing("ImageWithHash"))
                    {
                        if (xmlReader.AttributeCount > 0)
                        {
                            WebImage webImage = new WebImage();
                            webImage.Directory = directoryName;
                            // Takes the first attribute by position, which SaveImageFolderXmlFile
                            // writes as Name.
                            webImage.FileName = xmlReader.GetAttribute(0);

                            xmlReader.Read();
                            // Without a text child the HashCode keeps its default value, but the
                            // image is still added.
                            if (xmlReader.NodeType == XmlNodeType.Text)
                            {
                                webImage.HashCode = xmlReader.Value;
                            }

                            webImages.Add(webImage);
                        }
                    }
                }
                catch (Exception ex)
                {
                    WriteException(ex, "ReadXmlWebImages");
                }
                finally
                {
                    try
                    {
                        if (xmlReader != null) { xmlReader.Close(); xmlReader.Dispose(); }
                    }
                    // ReSharper disable once EmptyGeneralCatchClause
                    catch (Exception)
                    {
                    }
                    xmlReader = null;
                }
            }

            return webImages;
        }

        /// <summary>
        /// imageHeaderInfo and images must not be null; a null here throws inside the try and takes
        /// the path that zeroes the stored count.
        /// </summary>
        public static void SaveImageFolderXmlFile(string xmlPath, string folderName, ImageHeaderInfo imageHeaderInfo,
            System.Collections.Generic.IList<WebImage> images)
        {
            try
            {
                //Save images to xml file to directory
                XmlDocument doc = LoadXmlFile(xmlPath);
                // LoadXmlFile returns null both for a missing file and for an unreadable one,
                // which it has already deleted, so either case starts from a fresh document.
                if (doc == null)
                {
                    // folderName becomes the root element name, so it must be a valid XML name or
                    // CreateElement throws into the catch below.
                    doc = CreateXmlFile(folderName);
                }

                XmlElement root = doc.DocumentElement;

                //Save the image count in the xml file
                XmlNode imageCountNode = root.SelectSingleNode("ImageCount");
                // SelectSingleNode with a bare name looks only at direct children of the root.
                if (imageCountNode == null)
                {
                    imageCountNode = CreateXmlNode(doc, "ImageCount");
                    root.AppendChild(imageCountNode);
                }

                // Old attributes are dropped, so exactly the two timestamp attributes remain
                // afterwards.
                imageCountNode.Attributes.RemoveAll();
                // A DateTime.MinValue time is written as an empty string, which ParseDateTimeExact
                // reads back as MinValue.
                imageCountNode.Attributes.Append(CreateAttribute(doc, "LastWriteTime",
                    ConvertToXmlDateTime(imageHeaderInfo.LastWriteTime)));
                imageCountNode.Attributes.Append(CreateAttribute(doc, "LastCreationTime",
                    ConvertToXmlDateTime(imageHeaderInfo.LastCreationTime)));
                imageCountNode.InnerText = imageHeaderInfo.ImageCount.ToString();

                //Save the image file names in the xml file
                XmlNode imageFilesNode = root.SelectSingleNode("ImageFiles");
                if (imageFilesNode == null)
                {
                    imageFilesNode = CreateXmlNode(doc, "ImageFiles");
                    root.AppendChild(imageFilesNode);
                }
                else
                {
                    // RemoveAll clears both children and attributes, so the image list is replaced
                    // rather than appended to.
                    imageFilesNode.RemoveAll();
                }

                foreach (WebImage webImage in images)
                {
                    XmlNode node = doc.CreateNode(XmlNodeType.Element, "ImageWithHash", null);

                    node.Attributes.Append(CreateAttribute(doc, "Name", webImage.FileName));
                    // InnerText escapes any markup characters in the hash.
                    node.InnerText = webImage.HashCode;

                    imageFilesNode.AppendChild(node);
                }

                //Save the xml file
                doc.Save(xmlPath);
            }
            catch (Exception ex)
            {
                //Clear the image count in the xml file
                //It will ensure that the images compared as discfiles 
                //instead of webimages in the next time the manager starts
                ClearXmlImageCount(xmlPath);

                WriteException(ex, "SaveImageFolderXmlFile");
            }
        }

        /// <summary>
        /// Only writes when the file loads and its root has an ImageCount child; the timestamp
        /// attributes are kept, so a later ReadXmlHeaderInfo returns a count of 0 with the old
        /// times.
        /// </summary>
        public static void ClearXmlImageCount(string xmlPath)
        {
            //Clear the image count in the xml file
            //It will ensure that the images compared as discfiles 
            //instead of webimages in the next time the manager starts
            try
            {
                //Load the xml file
                XmlDocument doc = LoadXmlFile(xmlPath);
                if (doc != null)
                {
                    XmlElement root = doc.DocumentElement;
                    if (root != null)
                    {
                        //Get the image count node
                        XmlNode node = root.SelectSingleNode("ImageCount");
                        if (node != null)
                        {
                            //Set inner text to zero
                            node.InnerText = "0";

                            //Save the xml file
                            doc.Save(xmlPath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //Delete xml file on error
                DeleteFile(xmlPath);

                WriteException(ex, "ClearXmlImageCount");
            }
        }

        /// <summary>
        /// DeleteFile runs after the try whether or not the copy succeeded, so the source is
        /// removed either way, and an existing target is overwritten.
        /// </summary>
        public static void MoveXmlFile(string fromPath, string toPath)
        {
            //Move xml with images to directory with images
            try
            {
                File.Copy(fromPath, toPath, true);                
            }
            catch (Exception ex)
            {
                WriteException(ex, "MoveXmlFile");
            }
            DeleteFile(fromPath);
        }

        /// <summary>
        /// Returns false only when the directory's newest file by creation time is under 10 seconds
        /// old; any exception, such as a missing directory, returns true.
        /// </summary>
        public static bool ValidateCreateNewImageXmlFile(string fullDirectoryPath, string tmpFileSearchPattern)
        {
            try
            {
                #region If file only exists seconds ago, cancel saving of new image file

                // Get the directory path and search to see if there are some files created within 10 seconds;
                // if the file is newer than 10 seconds, skip this time to save a new image file.

                DirectoryInfo directoryInfo = new DirectoryInfo(fullDirectoryPath);
                var files = directoryInfo.GetFiles();
                if (files.Any())
                {
                    // The list is non-empty here, so FirstOrDefault always returns a file.
                    var lastFile = files.Select(f => f).OrderByDescending(f => f.CreationTime)
                        .FirstOrDefault();
                    // Example: a file created 3.4567 seconds ago rounds to 3.46, which is under
                    // 10, so the method returns false.
                    double totalSeconds =
                        Math.Round(DateTime.Now.Subtract(lastFile.CreationTime).TotalSeconds, 2);
                    if (totalSeconds < 10)
                    {
                        //Skip save of xml file, since this directory has a file created just seconds ago
                        return false;
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                WriteException(ex, "ValidateCreateNewImageXmlFile");
            }

            //New xml file should be created
            return true;
        }

        /// <summary>
        /// files is enumerated once for the count and once for each latest time.
        /// </summary>
        public static ImageHeaderInfo GetDiscFilesImageHeaderInfo(System.Collections.Generic.IEnumerable<System.IO.FileInfo> files)
        {
            ImageHeaderInfo headerInfo = new ImageHeaderInfo();
            headerInfo.ImageCount = files.Count();
            if (headerInfo.ImageCount > 0)
            {
                // The format-then-parse round trip truncates to whole milliseconds and drops the
                // kind, so 12:00:01.2345678 becomes 12:00:01.234, matching what the XML would
                // store and read back.
                headerInfo.LastCreationTime =
                    ParseDateTimeExact(ConvertToXmlDateTime(files.Select(f => f).OrderByDescending(f => f.CreationTime)
                        .FirstOrDefault().CreationTime));
                headerInfo.LastWriteTime =
                    ParseDateTimeExact(ConvertToXmlDateTime(files.Select(f => f).OrderByDescending(f => f.LastWriteTime)
                        .FirstOrDefault().LastWriteTime));
            }   
            else
            {
                // With no files, MinValue becomes an empty string and parses back to MinValue, the
                // same value an empty attribute gives.
                headerInfo.LastCreationTime = ParseDateTimeExact(ConvertToXmlDateTime(DateTime.MinValue));
                headerInfo.LastWriteTime = ParseDateTimeExact(ConvertToXmlDateTime(DateTime.MinValue));
            }

            return headerInfo;
        }

        /// <summary>
        /// A missing file is a no-op, and a delete failure is only reported.
        /// </summary>
        public static void DeleteFile(string xmlPath)
        {
            //Ensure that we delete the file on error
            try
            {
                if (File.Exists(xmlPath))
                {
                    File.Delete(xmlPath);
                }
            }
            catch (Exception ex)
            {
                WriteException(ex, "DeleteFile");
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// ImageCount is created empty and ImageFiles with no children; SaveImageFolderXmlFile
        /// fills both before saving.
        /// </summary>
        private static XmlDocument CreateXmlFile(string folderName)
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(xmldecl);
            XmlElement root = doc.CreateElement(folderName);
            doc.AppendChild(root);

            XmlNode node = doc.CreateNode(XmlNodeType.Element, "ImageCount", null);
            root.AppendChild(node);

            node = CreateXmlNode(doc, "ImageFiles");
            root.AppendChild(node);

            return doc;
        }

        /// <summary>
        /// Returns an empty string for DateTime.MinValue or any formatting failure, so an unknown
        /// time is stored as an empty attribute.
        /// </summary>
        private static string ConvertToXmlDateTime(DateTime dt)
        {
            try
            {
                if (dt != DateTime.MinValue)
                {
                    return dt.ToString(XmlDateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// Null, empty or wrongly formatted input all give DateTime.MinValue, so callers never see
        /// a parse exception.
        /// </summary>
        private static DateTime ParseDateTimeExact(string value)
        {
            try
            {
                if (!String.IsNullOrEmpty(value))
                {
                    return DateTime.ParseExact(value, XmlDateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch (Exception)
            {
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Returns null for a missing file; a file that fails to load is deleted and also gives
        /// null.
        /// </summary>
        private static XmlDocument LoadXmlFile(string xmlPath)
        {
            try
            {
                if (File.Exists(xmlPath))
                {
                    XmlDocument doc = new XmlDocument();
                    // A null resolver means no external entities or DTDs are fetched while
                    // loading.
                    doc.XmlResolver = null;
                    doc.Load(xmlPath);
                    return doc;
                }
            }
            catch (Exception)
            {
                //Ensure that we delete the file on error
                DeleteFile(xmlPath);
            }
            return null;
        }

        private static XmlAttribute CreateAttribute(XmlDocument doc, string name, string value)
        {
            XmlAttribute attr = doc.CreateAttribute(name);
            attr.Value = value;
            return attr;
        }

        private static XmlNode CreateXmlNode(XmlDocument doc, string nodeName, string nodeValue = null)
        {
            XmlNode node = doc.CreateNode(XmlNodeType.Element, nodeName, null);
            // A null value leaves the element with no text child.
            if (nodeValue != null)
            {
                node.InnerText = nodeValue;
            }
            return node;
        }

        /// <summary>
        /// Text that is not a valid Int32, such as "abc" or "3000000000", gives 0.
        /// </summary>
        private static int ConvertToInt32(string value)
        {
            int result;
            if (int.TryParse(value, out result))
            {
                return result;
            }
            return 0;
        }

        private static void WriteException(Exception ex, string method)
        {
            try
            {
                // Any failure while reporting is swallowed, so calling this from catch blocks
                // never throws a second exception.
                new global::Melrania.ReleaseReporting.ReportingService.ServiceData.ReleaseReportingService().SaveLogg(ex.Message, method, DateTime.Now, (int)LoggDirection.ServerToEd8, "");
            }
            catch (Exception)
            {
            }
        }

        #endregion        
    }
}
