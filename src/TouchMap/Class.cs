using System.Drawing;
using System.IO;

namespace MaxTool.TouchMap
{
    class Class
    {
        /// <summary>
        /// Loads an icon image. Returns null for "-" or when loading fails for any reason, so
        /// callers must handle null.
        /// </summary>
        public Image GetImage(string path)
        {
            if (path == "-")
            {
                return null;
            }
            else
            {
                // A path with no root, such as "icon.png", is looked up by file name only in the
                // Images folder under the first settings path; any folder part of the path is
                // dropped.
                if (Path.GetPathRoot(path) == "")
                {
                    //Immagine relativa
                    try
                    {
                        // Image.FromFile takes the path as it stands (MONO_IOMAP does not reach it),
                        // so the separators are those of the platform.
                        return Image.FromFile((Form1.SettingsVars[0].Path + "\\Images\\" + Path.GetFileName(path)).Replace('\\', Path.DirectorySeparatorChar));
                    }
                    catch
                    {
                        return null;
                    }
                }
                else
                {
                    try
                    {
                        // Absolute paths are loaded as they stand.
                        return Image.FromFile(path);
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
        }

    }
}
