using DORBETRA.Elrerio.Utility.Entities;
using System.Collections.Generic;
using System.Web;

namespace DORBETRA.Elrerio.Utility
{
    /// <summary>
    /// Helper para obtener los fragmentos de los archivos procesados.
    /// </summary>
    public class FileUtility
    {
        /// <summary>
        /// Método para obtener los items de los archivos procesados desde angular JS.
        /// </summary>
        /// <param name="files">Colección de archivos HTTP.</param>
        /// <returns></returns>
        public static List<FileItem> GetFileItems(HttpFileCollectionBase files)
        {
            // Returns one FileItem per named entry in the upload. An empty collection gives an
            // empty list.
            var fileItems = new List<FileItem>();
            foreach (string file in files)
            {
                // Null keys are skipped here, but GetLinesFromFiles does not skip them.
                if (file != null)
                {
                    fileItems.Add(new FileItem(files[file]));
                }
            }

            return fileItems;
        }

        /// <summary>
        /// Método para obtener la línea del archivo procesado.
        /// </summary>
        /// <param name="files">Colección de archivos HTTP.</param>
        /// <returns></returns>
        public static List<string> GetLinesFromFiles(HttpFileCollectionBase files)
        {
            var finalLines = new List<string>();
            // The lines of every uploaded file are joined into one list in the order the
            // collection lists the files. Nothing marks where one file ends and the next begins.
            foreach (string file in files)
            {
                var fileItem = new FileItem(files[file]);
                finalLines.AddRange(fileItem.Lines);
            }

            return finalLines;
        }

        /// <summary>
        /// Método para  obtener la línea del archivo procesado.
        /// </summary>
        public static List<string> GetLinesFromFile(HttpPostedFileBase fileContent)
        {
            List<string> finalLines = new List<string>();

            // Builds a single FileItem and copies its lines into a new list, so the caller gets
            // its own list.
            var fileItem = new FileItem(fileContent);
            finalLines.AddRange(fileItem.Lines);

            return finalLines;
        }

        /// <summary>
        /// Método para obtener los datos binarios del archivo procesado.
        /// </summary>
        public static byte[] GetBytesFromFile(HttpPostedFileBase fileContent)
        {
            var file = new FileItem(fileContent);

            return file.Data;
        }
    }
}
