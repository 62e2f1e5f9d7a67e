/*
 * Resolves file and folder paths under the user's roaming application data folder, built as
 * Product\SubProduct. The names are read from AppDomain data through ConfigAppDomain, with
 * resource strings as fallbacks. Most lookups create missing folders one backslash-separated
 * segment at a time. They then apply a FileExistsAction to an existing file, which may delete it
 * or pick the first free indexed name. The XML serialization, deletion and copy helpers resolve
 * their targets through these lookups, and the Revit helpers maintain prefixed library path
 * entries. ConfigAppDomain values are read on every call, so a lookup made before InitAppDomain
 * stores the product names uses the defaults.
 */
using System;
using System.IO;
using BrilaVio.Utilities.SerializationUtils.Attributes;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace BrilaVio.Utilities.AppDomainUtils
{
    public class ApplicationData
    {
        /// <summary>
        /// True maps to Delete and false to None, so this bool never selects either index mode.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Uses the same bool mapping as GetFileName, but the file goes directly into the product
        /// folder, with no subproduct level.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Builds AppData\Product\SubProduct without creating it. The subproduct comes from config
        /// and is then replaced by the _HACK key when that is set. Unlike GetFileName, this path
        /// never switches to the static-folder key.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            // ApplicationData is the roaming profile folder; GetFileNameInUserLocal uses the
            // non-roaming LocalApplicationData instead.
            string LocalApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            // These resource strings are the fallbacks used when no product names have been stored
            // in AppDomain data.
            string DefaultProduct = Properties.Resources.ApplicationData_ProductF71;
            string DefaultSubProduct = Properties.Resources.ApplicationData_SubProductF71;

            string Product = ConfigAppDomain.GetValue("ApplicationData_ProductF71", DefaultProduct);
            string SubProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductF71", DefaultSubProduct);
            // The override's fallback is the value just read, so an unset _HACK key leaves
            // SubProduct unchanged.
            SubProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductF71_HACK", SubProduct);

            string ResourceFolder = Path.Combine(Product, SubProduct);
            string ResourcePath = Path.Combine(LocalApplicationData, ResourceFolder);
            return ResourcePath;
        }
        /// <summary>
        /// Appends folderName to the product/subproduct folder and creates it by default. Existence
        /// check and creation go through InputOutputUtilities rather than Directory.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            string root = GetApplicationDataAndToolFolder();
            root = System.IO.Path.Combine(root, folderName);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(root))
            {
                InputOutputUtilities.CreateDirectory(root);
            }
            return root;
        }


        /// <summary>
        /// toolName replaces the configured subproduct entirely, with no _HACK or static-folder
        /// override. Creation is off by default here, the opposite of
        /// GetFolderInApplicationDataAndToolFolder.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            string LocalApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            string DefaultProduct = Properties.Resources.ApplicationData_ProductF71;            

            string Product = ConfigAppDomain.GetValue("ApplicationData_ProductF71", DefaultProduct);

            string SubProduct =  toolName;

            string ResourceFolder = Path.Combine(Product, SubProduct);
            string ResourcePath = Path.Combine(LocalApplicationData, ResourceFolder);

            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(ResourcePath))
            {
                InputOutputUtilities.CreateDirectory(ResourcePath);
            }
            return ResourcePath;
        }
        

        /// <summary>
        /// Reads no configuration: both path levels are supplied by the caller, and nothing is
        /// created.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {

            string LocalApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            return System.IO.Path.Combine(LocalApplicationData, t4rName, toolWithVersionName);
        }

        /// <summary>
        /// Returns only the product level under the roaming folder, without a subproduct and
        /// without creating it.
        /// </summary>
        [CanBeNull]
        public static string GetApplicationData()
        {
            string LocalApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            string DefaultProduct = Properties.Resources.ApplicationData_ProductF71;
            string Product = ConfigAppDomain.GetValue("ApplicationData_ProductF71", DefaultProduct);

            return Path.Combine(LocalApplicationData, Product);
        }

        /// <summary>
        /// Resolves FileName under AppData\Product\SubProduct, creates the whole folder chain when
        /// it is missing, then applies fileExistsAction to a file already at that path.
        /// </summary>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            // The prepared name, not the raw argument, drives both the path and the base of any
            // indexed name.
            FileName = StringUtils.PrepareFileName(FileName);
          

            string LocalApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            string DefaultProduct = Properties.Resources.ApplicationData_ProductF71;
            string DefaultSubProduct = Properties.Resources.ApplicationData_SubProductF71;

            string Product = ConfigAppDomain.GetValue("ApplicationData_ProductF71", DefaultProduct);
            string SubProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductF71", DefaultSubProduct);
            // For the wood framing, CLT or documentation variants, the static-folder key replaces
            // the subproduct. Its fallback is the resource default rather than the configured
            // value. The _HACK key below then overrides either choice.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                SubProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductF71StaticFolder", DefaultSubProduct);
            }
            SubProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductF71_HACK", SubProduct);
            string ResourceFolder = Path.Combine(Product, SubProduct);



            // Combining and then splitting lets FileName carry subfolders. Example: Product P,
            // SubProduct S and FileName a\b.xml give the path P\S\a\b.xml, the filename b.xml and
            // the ResourceFolder P\S\a.
            string path = Path.Combine(ResourceFolder, FileName);
            string filename = Path.GetFileName(path);
            ResourceFolder = Path.GetDirectoryName(path);

            string ResourcePath = Path.Combine(LocalApplicationData, ResourceFolder);



            // Walks ResourceFolder one backslash-separated segment at a time from the application
            // data root and creates each missing level. For P\S\a that is P, then P\S, then P\S\a.
            if (!Directory.Exists(ResourcePath))
            {
                string[] folders = ResourceFolder.Split('\\');
                string newPathFolder = LocalApplicationData;
                foreach (var folder in folders)
                {
                    newPathFolder = Path.Combine(newPathFolder, folder);

                    if (!Directory.Exists(newPathFolder))
                    {
                        Directory.CreateDirectory(newPathFolder);
                    }
                }
            }

            // FullPath is joined with a literal backslash, matching the Windows separator the
            // split above relies on.
            string FullPath = ResourcePath + "\\" + filename;

            // File exist-> perform action
            if (File.Exists(FullPath))
            {
                // None has no case, so an existing file's path is returned unchanged.
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(FullPath);
                        break;
                    // Tries to delete first. Only a delete that throws, for instance on a file
                    // held open, switches to an indexed name, and the exception is discarded.
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(FullPath);
                        }
                        catch (Exception ex)
                        {
                            int nOk = 1;
                            do
                            {
                                // Indexing starts at 1 and goes before the extension. With b.xml
                                // and b1.xml present, the loop tests b1.xml, then stops at b2.xml.
                                // The base comes from FileName's last segment, while ResourcePath
                                // already holds its subfolders.
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + nOk.ToString() + Path.GetExtension(FileName);
                                FullPath = Path.Combine(ResourcePath, newFileName);
                                nOk = nOk + 1;
                            } while (File.Exists(FullPath));
                        }
                        break;
                    // Never deletes: picks the first free indexed name in the same way and leaves
                    // the existing file in place.
                    case FileExistsAction.AddIndex:
                        int nOk2 = 1;
                        do
                        {
                            string newFileName = Path.GetFileNameWithoutExtension(FileName) + nOk2.ToString() + Path.GetExtension(FileName);
                            FullPath = Path.Combine(ResourcePath, newFileName);
                            nOk2 = nOk2 + 1;
                        } while (File.Exists(FullPath));
                        break;
                }

            }

            return FullPath;
        }

        /// <summary>
        /// Uses the non-roaming local folder and an explicit Folder instead of the configured
        /// product names. Only Delete is acted on; every other action returns the existing file's
        /// path as is.
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            string LocalFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);



            string LocalApplicationData = Path.Combine(LocalFolder, Folder);

            if (!Directory.Exists(LocalApplicationData))
            {
                // Folder may hold several backslash-separated levels, and each missing one is
                // created in order. Example: Folder A\B creates LocalFolder\A, then
                // LocalFolder\A\B.
                string[] folders = Folder.Split('\\');
                string newPathFolder = LocalFolder;
                for (int i = 0; i < folders.Length; i++)
                {
                    newPathFolder = newPathFolder + '\\' + folders[i];

                    if (!Directory.Exists(newPathFolder))
                    {
                        Directory.CreateDirectory(newPathFolder);
                    }
                }
            }

            // FileName is neither prepared nor walked here, so any subfolders it names must
            // already exist for a file to be written there.
            string FullPath = Path.Combine(LocalApplicationData, FileName);

            // File exist-> perform action
            if (File.Exists(FullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(FullPath);
                        break;
                  
                }

            }

            return FullPath;
        }

        /// <summary>
        /// Rooted at an arbitrary caller-supplied Folder. If the file's folder is missing, only the
        /// subfolder part of FileName is walked. Folder itself is never created directly, although
        /// CreateDirectory on the first nested segment creates its parents.
        /// </summary>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            string LocalApplicationData = Folder;

            // The check uses the folder of the full path, so it covers any subfolders inside
            // FileName as well.
            if (!Directory.Exists(Path.GetDirectoryName(LocalApplicationData + "\\" + FileName)))
            {
                // The ?? covers the null that GetDirectoryName returns for a null or root path.
                string[] folders = (Path.GetDirectoryName(FileName) ?? string.Empty).Split('\\');
                string newPathFolder = Folder;
                for (int i = 0; i < folders.Length; i++)
                {
                    newPathFolder = newPathFolder + '\\' + folders[i];

                    if (!Directory.Exists(newPathFolder))
                    {
                        Directory.CreateDirectory(newPathFolder);
                    }
                }
            }

            // Joined by concatenation, not Path.Combine, so a rooted FileName is still appended
            // after Folder rather than replacing it.
            string FullPath = LocalApplicationData + "\\" + FileName;

            // File exist-> perform action
            if (File.Exists(FullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(FullPath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(FullPath);
                        }
                        catch (Exception ex)
                        {
                            int nOk = 1;
                            do
                            {
                                // The indexed name stays in the folder of the unindexed path,
                                // including any subfolders of FileName.
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + nOk.ToString() + Path.GetExtension(FileName);
                                FullPath = Path.Combine(Path.GetDirectoryName(FullPath), newFileName);
                                nOk = nOk + 1;
                            } while (File.Exists(FullPath));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        int nOk2 = 1;
                        do
                        {
                            // Uses the same first-free-index rule as the other lookups: with x.txt
                            // taken, it tries x1.txt, then x2.txt, and so on.
                            string newFileName = Path.GetFileNameWithoutExtension(FileName) + nOk2.ToString() + Path.GetExtension(FileName);
                            FullPath = Path.Combine(Path.GetDirectoryName(FullPath), newFileName);
                            nOk2 = nOk2 + 1;
                        } while (File.Exists(FullPath));
                        break;
                }

            }

            return FullPath;
        }

        /// <summary>
        /// Returns the configured product name alone, the same value the path builders use as their
        /// first level.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string DefaultProduct = Properties.Resources.ApplicationData_ProductF71;
            string Product = ConfigAppDomain.GetValue("ApplicationData_ProductF71", DefaultProduct);
            return Product ;
        }

        /// <summary>
        /// Creates Folder\FolderName level by level, for example Folder\a and then Folder\a\b for
        /// a\b, and returns the combined path. An existing folder is left as it is.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            string path = System.IO.Path.Combine(Folder, FolderName);
            if (!Directory.Exists(path))
            {
                string[] folders = FolderName.Split('\\');
                string newPathFolder = Folder;
                for (int i = 0; i < folders.Length; i++)
                {
                    newPathFolder = newPathFolder + '\\' + folders[i];

                    if (!Directory.Exists(newPathFolder))
                    {
                        Directory.CreateDirectory(newPathFolder);
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// Works like GetFileName, but one level up. The file sits directly in the product folder
        /// with no subproduct, and FileName is used without PrepareFileName.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            string LocalApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);


            string DefaultProduct = Properties.Resources.ApplicationData_ProductF71;
            string Product = ConfigAppDomain.GetValue("ApplicationData_ProductF71", DefaultProduct);
            string ResourcePath = Path.Combine(LocalApplicationData, Product);

            if (!Directory.Exists(ResourcePath))
            {
                // The configured product name may itself contain backslashes, so it is walked
                // segment by segment like the other paths.
                string[] folders = Product.Split('\\');
                string newPathFolder = LocalApplicationData;
                for (int i = 0; i < folders.Length; i++)
                {
                    newPathFolder = newPathFolder + '\\' + folders[i];

                    if (!Directory.Exists(newPathFolder))
                    {
                        Directory.CreateDirectory(newPathFolder);
                    }
                }
            }

            string FullPath = ResourcePath + "\\" + FileName;

            // File exist-> perform action
            if (File.Exists(FullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(FullPath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(FullPath);
                        }
                        catch (Exception ex)
                        {
                            int nOk = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + nOk.ToString() + Path.GetExtension(FileName);
                                FullPath = Path.Combine(Path.GetDirectoryName(FullPath), newFileName);
                                nOk = nOk + 1;
                            } while (File.Exists(FullPath));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        int nOk2 = 1;
                        do
                        {
                            string newFileName = Path.GetFileNameWithoutExtension(FileName) + nOk2.ToString() + Path.GetExtension(FileName);
                            FullPath = Path.Combine(Path.GetDirectoryName(FullPath), newFileName);
                            nOk2 = nOk2 + 1;
                        } while (File.Exists(FullPath));
                        break;
                }

            }

            return FullPath;
        }




        /// <summary>
        /// The true flag selects the Delete action. An existing file at the resolved path goes
        /// through DeleteFile before the serializer writes, and the folder chain is created first.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            string FullPath = GetFileName(sFileName, true);

            BrilaVio.Utilities.SerializationUtils.Serializer.SerializeXml(oSerializationObject, FullPath);
        }

        /// <summary>
        /// Uses caller-given product and subproduct folders instead of the configured ones. It
        /// creates their chain under the roaming folder, then resolves the file with the Delete
        /// action.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            string completeSubProduct = System.IO.Path.Combine(productFolder, subProductFolder);

            // se verifica sa existe folderul
            string LocalApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);



            string ResourcePath = Path.Combine(LocalApplicationData, completeSubProduct);
            if (!Directory.Exists(ResourcePath))
            {
                string[] folders = completeSubProduct.Split('\\');
                string newPathFolder = LocalApplicationData;
                foreach (var folder in folders)
                {
                    newPathFolder = newPathFolder + '\\' + folder;

                    if (!Directory.Exists(newPathFolder))
                    {
                        Directory.CreateDirectory(newPathFolder);
                    }
                }
            }

            // GetFullPath only joins the parts and applies the action; it creates no folders,
            // hence the walk above.
            string FullPath = GetFullPath(ResourcePath, sFileName, FileExistsAction.Delete);
            BrilaVio.Utilities.SerializationUtils.Serializer.SerializeXml(oSerializationObject, FullPath);

        }

        /// <summary>
        /// GetFileName with true already applies the delete action and creates missing folders;
        /// DeleteFile then runs on the same resolved path.
        /// </summary>
        public static void DeleteFile(string sFileName)
        {
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }

        /// <summary>
        /// Resolves through GetFileName with the None action, which still creates the folder chain.
        /// Returns null when the file is absent, otherwise whatever the serializer returns.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            string FullPath = GetFileName(sFileName, false);
            if (File.Exists(FullPath))
            {
                return BrilaVio.Utilities.SerializationUtils.Serializer.DeserializeXml(oSerializationClass, FullPath, false, false);
            }
            return null;

        }

        /// <summary>
        /// Unlike the overload above, nothing is created here; a missing folder just means a
        /// missing file and a null result.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            string completeSubProduct = System.IO.Path.Combine(productFolder, subProductFolder);

            string LocalApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);



            string ResourcePath = Path.Combine(LocalApplicationData, completeSubProduct);
            string FullPath = GetFullPath(ResourcePath, sFileName, FileExistsAction.None);

            if (File.Exists(FullPath))
            {
                return BrilaVio.Utilities.SerializationUtils.Serializer.DeserializeXml(oSerializationClass, FullPath, false, false);
            }
            return null;
        }

        /// <summary>
        /// Returns the path in the given product/subproduct folder whether or not the file exists,
        /// and creates nothing.
        /// </summary>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string completeSubProduct = System.IO.Path.Combine(productFolder, subProductFolder);

            string LocalApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);



            string ResourcePath = Path.Combine(LocalApplicationData, completeSubProduct);
            string FullPath = GetFullPath(ResourcePath, sFileName, FileExistsAction.None);

            return FullPath;
        }

        /// <summary>
        /// Joins folder and FileName with a backslash and applies the action, without creating
        /// folders. Example: folder C:\x, FileName f.xml and AddIndex, with f.xml and f1.xml
        /// present, returns C:\x\f2.xml.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {

            string FullPath = folder + "\\" + FileName;

            // File exist-> perform action
            if (File.Exists(FullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(FullPath);
                        break;
                    // A delete that throws falls back to the first free indexed name instead of
                    // passing the error on.
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(FullPath);
                        }
                        catch (Exception ex)
                        {
                            int nOk = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + nOk.ToString() + Path.GetExtension(FileName);
                                FullPath = Path.Combine(Path.GetDirectoryName(FullPath), newFileName);
                                nOk = nOk + 1;
                            } while (File.Exists(FullPath));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        int nOk2 = 1;
                        do
                        {
                            string newFileName = Path.GetFileNameWithoutExtension(FileName) + nOk2.ToString() + Path.GetExtension(FileName);
                            FullPath = Path.Combine(Path.GetDirectoryName(FullPath), newFileName);
                            nOk2 = nOk2 + 1;
                        } while (File.Exists(FullPath));
                        break;
                }

            }

            return FullPath;
        }

        /// <summary>
        /// Probes the product\subproduct folder taken from the resource defaults only, ignoring any
        /// configured names. If that folder is missing, the probe runs in the application data root
        /// instead. Any exception, including one from the cleanup delete, yields false.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            string LocalApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            string DefaultProduct = Properties.Resources.ApplicationData_ProductF71;
            string DefaultSubProduct = Properties.Resources.ApplicationData_SubProductF71;

            string Product = DefaultProduct;
            string SubProduct = DefaultSubProduct;
            string ResourceFolder = Path.Combine(Product, SubProduct);

            string ResourcePath = Path.Combine(LocalApplicationData, ResourceFolder);
            string FullPath = ResourcePath + "\\test_Permissions.txt";
            if (Directory.Exists(ResourcePath))
            {
                try
                {
                    // FileMode.Create overwrites a leftover probe file, and the using blocks close
                    // the stream before the delete runs.
                    using (FileStream fs = new FileStream(FullPath, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("some text");
                        }
                    }
                    // The delete is inside the try, so a probe that was written but cannot be
                    // removed also yields false.
                    File.Delete(FullPath);

                }
                catch (UnauthorizedAccessException ex)
                {
                    return false;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            else
            {
                // This is the fallback target when the product folder has not been created yet.
                FullPath = LocalApplicationData + "\\test_Permissions.txt";
                try
                {
                    using (FileStream fs = new FileStream(FullPath, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("sometext");
                        }
                    }
                    File.Delete(FullPath);

                }
                catch (UnauthorizedAccessException ex)
                {
                    return false;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the same write-then-delete probe on the given folder. A folder that does not exist
        /// is not probed and yields true.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string newPath = folder + "\\test_Permissions.txt";

            if (Directory.Exists(folder))
            {
                try
                {
                    using (FileStream fs = new FileStream(newPath, FileMode.Create))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.WriteLine("some text");
                        }
                    }
                    File.Delete(newPath);

                }
                catch (UnauthorizedAccessException ex)
                {
                    return false;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// With catchExceptions, every exception, including one thrown while resolving the path,
        /// becomes a null result; without it, the exception reaches the caller.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                // GetFileName creates the folder chain even when the file then turns out to be
                // missing.
                string FullPath = GetFileName(sFileName, false);


                if (File.Exists(FullPath))
                {

                    return BrilaVio.Utilities.SerializationUtils.Serializer.DeserializeXml(oSerializationClass, FullPath, false, false);
                }
                return null;
            }
            catch(Exception) when (catchExceptions)
            {
                return null;
            }

        }

        /// <summary>
        /// Deserialize From Path
        /// </summary>
        /// <param name="oSerializationClass"></param>
        /// <param name="fullPath"></param>
        /// <param name="useCanDeserializeToCheck"></param>
        /// <returns></returns>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            // Takes an absolute path with no product-folder resolution and passes
            // useCanDeserializeToCheck straight to the serializer. Returns null when the file is
            // absent.
            if (File.Exists(fullPath))
            {
                return BrilaVio.Utilities.SerializationUtils.Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }

            return null;
        }


        /// <summary>
        /// Resolves with the None action, so an existing file is left untouched, but the folder
        /// chain is still created.
        /// </summary>
        public static string GetFilePath(string sFileName)
        {
            string FullPath = GetFileName(sFileName, false);
            

            return FullPath;
        }

        /// <summary>
        /// Copy then delete rather than a move. The copy overwrites an existing target, so a failed
        /// copy leaves the target as it was. Any failure is swallowed, which can leave both files.
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                // Both names resolve under the configured product folder, with folders created and
                // no exists-action applied.
                string FullPathOld = GetFileName(pathOld, false);
                string FullPathNew = GetFileName(pathNew, false);

                File.Copy(FullPathOld, FullPathNew, true);
                File.Delete(FullPathOld);
            }
            catch (Exception ex)
            {
                // se renunta
            }
        }

        /// <summary>
        /// Serialize Xml With Path
        /// </summary>
        /// <param name="oSerializationObject"></param>
        /// <param name="fullPath"></param>
        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            BrilaVio.Utilities.SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);

        }

        /// <summary>
        /// Serialize Xml With Preserved Dates
        /// </summary>
        /// <param name="oSerializationObject"></param>
        /// <param name="fullPath"></param>
        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {
            // Keeps an existing file's creation and last-write times. It writes to a temp file,
            // stamps that file with the old times, copies it over the original, then deletes the
            // temp. A file that does not exist yet is simply written directly.
            if (File.Exists(fullPath))
            {
                try
                {
                    string temp = FileUtils.FileNameUtils.GetFileTempName(fullPath);


                    // The times are read before any write, so they belong to the original file.
                    DateTime time1 = FileUtils.FileInfoUtils.GetLastWriteTime(fullPath);
                    DateTime time2 = FileUtils.FileInfoUtils.GetCreationTime(fullPath);

                    BrilaVio.Utilities.SerializationUtils.Serializer.SerializeXml(oSerializationObject, temp);

                    FileUtils.FileInfoUtils.SetCreationTime(temp, time2);
                    FileUtils.FileInfoUtils.SetLastWriteTime(temp, time1);

                    // The original is replaced only after the temp file holds the full serialized
                    // and stamped content.
                    Utilities.InputOutputUtilities.CopyFile(temp, fullPath);

                    Utilities.InputOutputUtilities.DeleteFile(temp);
                }
                catch
                {
                    // On any failure this writes straight to fullPath, so the dates are not
                    // preserved and a temp file may be left behind.
                    BrilaVio.Utilities.SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                BrilaVio.Utilities.SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        /// <summary>
        /// Composes the same folder as GetFilePath but without a file name; it creates nothing and
        /// reads no configuration.
        /// </summary>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string completeSubProduct = System.IO.Path.Combine(productFolder, subProductFolder);

            string LocalApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);



            string ResourcePath = Path.Combine(LocalApplicationData, completeSubProduct);
            return ResourcePath;
        }

        /// <summary>
        /// Se sterge fisierul fara nici o metoda inlantuita
        /// </summary>
        /// <param name="fullPath"></param>
        public static void DeleteFileByFullPath(string fullPath)
        {
            // Uses fullPath as given, with no product-folder resolution, and discards any
            // exception.
            try
            {
                File.Delete(fullPath);
            }
            catch (Exception ex)
            {


            }
        }


        /// <summary>
        /// Copy File2 Isolated Storage
        /// </summary>
        /// <param name="sourceFullFileName"></param>
        /// <param name="destinationFileName"></param>
        /// <returns></returns>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            // Overwrites an existing destination, which a failed copy leaves as it was. Returns an
            // empty string when the copy fails.
            string FullPathRevitEB = GetFileName(destinationFileName, false);

            // GetFileName has already created the destination's folder chain under the configured
            // product folder.
            try
            {
                System.IO.File.Copy(sourceFullFileName, FullPathRevitEB, true);
                return FullPathRevitEB;
            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// First clears any earlier entry for this name (plain, T4B-prefixed and T4R-prefixed),
        /// then registers libraryPath under the T4B-prefixed key.
        /// </summary>
        public static void SetLibraryPaths(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
            // se sterg vechile extentii
            RemoveFromLibraryPath(application, displayName);

            IDictionary<string, string> libraryPathsDictionary = application.ControlledApplication.GetLibraryPaths();


            // The stored key always carries the T4B prefix, while callers pass the bare name.
            displayName = "T4B " + displayName;
            // After the removal the prefixed key is normally gone, so control usually reaches the
            // final Add. The loop only matters when the key survived, for example when the removal
            // failed silently. The return right after changing the dictionary ends the enumeration
            // there.
            foreach (var kvp in libraryPathsDictionary)
            {
                if (kvp.Key.Equals(displayName))
                {
                    if (!kvp.Value.Equals(libraryPath))
                    {
                        // Removing the exact pair and adding it again replaces the value, and
                        // SetLibraryPaths writes the changed dictionary back to the application.
                        libraryPathsDictionary.Remove(kvp);
                        libraryPathsDictionary.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(libraryPathsDictionary);
                    }
                    return;
                }

            }
            libraryPathsDictionary.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(libraryPathsDictionary);

        }

        public static void RemoveLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
        }

        /// <summary>
        /// Removes the bare, T4B-prefixed and T4R-prefixed keys for displayName and writes the
        /// dictionary back only when one was removed. Any exception from reading or writing the
        /// paths is swallowed.
        /// </summary>
        public static void RemoveFromLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName)
        {
            try
            {
                IDictionary<string, string> libraryPathsDictionary = application.ControlledApplication.GetLibraryPaths();


                string key1 = displayName;
                string key2 = "T4B " + displayName;
                bool needReset = false;

                if (libraryPathsDictionary.ContainsKey(key1))
                {
                    libraryPathsDictionary.Remove(key1);
                    needReset = true;
                }

                if (libraryPathsDictionary.ContainsKey(key2))
                {
                    libraryPathsDictionary.Remove(key2);
                    needReset = true;
                }
                key2 = "T4R " + displayName;
                if (libraryPathsDictionary.ContainsKey(key2))
                {
                    libraryPathsDictionary.Remove(key2);
                    needReset = true;
                }

                if (needReset)
                {
                    application.ControlledApplication.SetLibraryPaths(libraryPathsDictionary);
                }
            }
            catch { }
        }
        /// <summary>
        /// Says what to do when the resolved file already exists. None returns the path untouched,
        /// and Delete removes the file. DeleteOrAddIndex deletes the file, falling back to the
        /// first free indexed name from 1 if deleting throws. AddIndex picks the first free indexed
        /// name from 1. A method that handles only Delete treats the others like None.
        /// </summary>
        public enum FileExistsAction
        {
            None,
            Delete,
            DeleteOrAddIndex,
            AddIndex
        }

       

    }
    /// <summary>
    /// Summary description for ConfigAppDomain.
    /// </summary>
    public class ConfigAppDomain
    {
        /// <summary>
        /// Calea catre biblioteca pe centimetrii sau toli funtie de unit current
        /// </summary>
        /// <returns></returns>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            // Reads the LibraryPathFull key, which is separate from the LibraryPath key used by
            // the setter and getter below; returns an empty string when unset.
            return GetValue("PelreLiaRevitBidExtentionsF71.LibraryPathFull", "");
        }


        /// <summary>
        /// The value is stored as AppDomain data, so every later GetValue in the same AppDomain
        /// sees it.
        /// </summary>
        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsF71.LibraryPath", path);
            }
            catch
            {
               
            }
        }

        public static string GetComponentLibaryPath()
        {

            return GetValue("PelreLiaRevitBidExtentionsF71.LibraryPath", "");
           
                         
        }

        /// <summary>
        /// The domain library path has its own key, separate from the component library path.
        /// </summary>
        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("BrilaVio.Domain.LibraryPath", path);
            }
            catch
            {

            }
        }

        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("BrilaVio.Domain.LibraryPath", "");
            }
            catch
            {

            }
            return "";

        }

        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch
            {

            }
            return "";

        }


        /// <summary>
        /// Every setting goes through AppDomain data, so a value set here is shared by all code in
        /// the current AppDomain; failures are discarded silently.
        /// </summary>
        public static void SetValue(string code, string value)
        {

            try
            {
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the stored object's ToString when one is present, otherwise defaulValue. An
        /// exception also yields defaulValue, so callers never see a failure. Example: an unset key
        /// gives the default, and a stored 5 gives "5".
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                var obj = AppDomain.CurrentDomain.GetData(code);
                if (obj != null)
                {
                    return obj.ToString();
                }
                return defaulValue;
            }
            catch
            {

            }

            return defaulValue;

        }

        public static bool IsSmartDocumentation()
        {
            // The comparison is ordinal and case-sensitive, and an unset key reads as "", which
            // matches nothing. Either the main subproduct key or the CLT key can mark
            // documentation.
            if (ConfigAppDomain.GetValue("ApplicationData_SubProductF71", "") == "DOCUMENTATION")
            {
                // wf
                return true;
            }
            else if (ConfigAppDomain.GetValue("ApplicationData_SubProductF71CLT", "") == "DOCUMENTATION")
            {
                // clt
                return true;
            }
            return false;
        }

        public static bool IsWoodFramingClt()
        {
            // Only the main subproduct key is checked, and it must be exactly CLT or OAK.
            if (ConfigAppDomain.GetValue("ApplicationData_SubProductF71", "") == "CLT" || ConfigAppDomain.GetValue("ApplicationData_SubProductF71", "") == "OAK")
            {
                // wf
                return true;
            }
            return false;
        }
        /// <summary>
        /// A true result selects the static-folder branch in GetFileName.
        /// </summary>
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt())
            {
                return true;
            }
            else if (IsSmartDocumentation())
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Init AppDomain
        /// </summary>
        /// <param name="LocalizationLanguage"></param>
        /// <param name="ApplicationData_ProductF71"></param>
        /// <param name="ApplicationData_SubProductF71"></param>
        /// <param name="HelpURL"></param>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductF71, string ApplicationData_SubProductF71, string HelpURL)
        {
            // SetValue swallows its own errors, so only the progress-bar call can throw here; if
            // it does, the active function is not reset.
            try
            {

                SetValue("PelreLiaRevitBidExtentionsF71.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsF71.HelpURL", HelpURL);
                // These two keys feed every configured path builder; lookups made before this
                // point fall back to the resource defaults.
                SetValue("ApplicationData_ProductF71", ApplicationData_ProductF71);
                SetValue("ApplicationData_SubProductF71", ApplicationData_SubProductF71);
                BrilaVio.ProgressBar.Progress.HideCancelButton();

                // Each initialization starts with no active function.
                SetValue("PelreLiaRevitBidExtentionsF71.ActiveFunction", "");
                
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Init AppDomain
        /// </summary>
        /// <param name="LocalizationLanguage"></param>
        /// <param name="ApplicationData_ProductF71"></param>
        /// <param name="ApplicationData_SubProductF71"></param>
        /// <param name="HelpURL"></param>
        /// <param name="ComponentDisplayName"></param>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductF71, string ApplicationData_SubProductF71, string HelpURL, string ComponentDisplayName)
        {
            // The display name is set after the base initialization, which does not touch that
            // key.
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductF71, ApplicationData_SubProductF71, HelpURL);
            SetComponentDisplayName(ComponentDisplayName);
        }

        /// <summary>
        /// Set ComponentDisplayName
        /// </summary>
        /// <param name="ComponentDisplayName"></param>
        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsF71.ComponentDisplayName", ComponentDisplayName);
        }

        /// <summary>
        /// Set ComponentName
        /// </summary>
        /// <param name="componentName"></param>
        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsF71.ComponentName", componentName);
        }

        /// <summary>
        /// Get ComponentDisplayName
        /// </summary>
        /// <returns></returns>
        public static string GetComponentDisplayName()
        {

            return GetValue("PelreLiaRevitBidExtentionsF71.ComponentDisplayName", "");
        }

        /// <summary>
        /// Set Active Function
        /// </summary>
        /// <param name="value"></param>
        public static void SetActiveFunction(string value)
        {
            // The active function is reset to empty by InitAppDomain and read back by
            // GetActiveFunction.
            SetValue("PelreLiaRevitBidExtentionsF71.ActiveFunction", value);
        }

        /// <summary>
        /// Get Active Function
        /// </summary>
        /// <returns></returns>
        public static string GetActiveFunction()
        {

            return GetValue("PelreLiaRevitBidExtentionsF71.ActiveFunction", "");
        }


        /// <summary>
        /// Get ComponentName
        /// </summary>
        /// <returns></returns>
        public static string GetComponentName()
        {

            // Falls back to "tools4revit" when no component name has been set.
            return GetValue("PelreLiaRevitBidExtentionsF71.ComponentName", "tools4revit");
            
        }

        /// <summary>
        /// Set DisplayVersion
        /// </summary>
        /// <param name="displayVersion"></param>
        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsF71.DisplayVersion", displayVersion);
        }

        /// <summary>
        /// Get DisplayVersion
        /// </summary>
        /// <returns></returns>
        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsF71.DisplayVersion", "");
        }
        /// <summary>
        /// Set Component Program Data Folder
        /// </summary>
        /// <returns></returns>
        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            // The program data folder key is independent of the roaming paths built in
            // ApplicationData; an unset key gives an empty string.
            SetValue("PelreLiaRevitBidExtentionsF71.ProgramDataForlder", programDataForlder);
        }

        /// <summary>
        /// Get Component Program Data Folder
        /// </summary>
        /// <returns></returns>
        public static string GetComponentProgramDataForlder()
        {

            return GetValue("PelreLiaRevitBidExtentionsF71.ProgramDataForlder", "");
        }


        /// <summary>
        /// Show Help
        /// </summary>
        public static void ShowHelp()
        {
            try
            {
                // GetHelpUrl returns an empty string rather than null when no URL is stored, so
                // the empty value also passes this check; any exception from opening the link is
                // swallowed.
                string url = GetHelpUrl();
                if (url != null)
                {
                    Ac.Gui.Controls.HttpLinkLauncher.OpenLink(url);
                }
            }
            catch (Exception ex)
            {
            }
        }


        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsF71.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            {

            }
        }

        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");

            }
            catch
            {

            }
            return "";
        }

        /// <summary>
        /// Finds the component's AppGuid parameter and reads the URL stored under its value plus
        /// "HelpUrl", so the value abc reads the key abcHelpUrl. Returns an empty string when the
        /// parameter is missing or blank, when the URL is blank, or when anything throws.
        /// </summary>
        public static string GetHelpAdress(Ac.Products.Component component)
        {
            try
            {

                Ac.Products.Parameter parameterGuid = component.Parameters.Find(x => x.Key == "AppGuid");

                if (parameterGuid != null&& !string.IsNullOrWhiteSpace(parameterGuid.Value))
                {
                    var url = GetValue(parameterGuid.Value+"HelpUrl", "");
                    if(!string.IsNullOrWhiteSpace(url))
                    {
                        return url;
                    }
                }

            }
            catch {

            }

            return string.Empty;

        }

        /// <summary>
        /// SetDesiredLanguage and GetDesiredLanguage share this key; because it is a mutable static
        /// field, reassigning it moves both to another key.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";

        /// <summary>
        /// A null or whitespace argument stores "en", so the stored language is never blank.
        /// </summary>
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            if(string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en"; // english will be default
            }
            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        /// <summary>
        /// Daca nu exista se va returna en
        /// </summary>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        /// <summary>
        /// Cheie pentru transmisiunea catre dock a Vendor ID
        /// </summary>
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";

        /// <summary>
        /// GetDockVendorDomainValue reads this key, and the caller supplies the default.
        /// </summary>
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        public static string GetPanelNameBySmartDock()
        {
            // Falls back to "TOOLS 4 BIM" when no panel name is stored.
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }

      
    }
}
