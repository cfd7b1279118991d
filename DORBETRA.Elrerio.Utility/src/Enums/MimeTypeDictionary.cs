/*
 * Maps a MIME content type string to one file extension, using a hard-coded table that is built
 * lazily on the first lookup and then kept in the instance for later calls. GetExtension is the
 * public entry point: it calls Fill when the table field is still null, then does an exact,
 * case-sensitive dictionary lookup. It returns the stored extension with its leading dot, or null
 * when the type is absent. The table lives in the nested MimeTypeMap, whose Add silently keeps the
 * first extension registered for a type and drops later ones. Because many content types are
 * listed more than once, the order of the Add calls in Fill decides which extension each type
 * returns.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Utility.Enums
{
    /// <summary>
    /// Dictionary with MimeTypes types. The value item are the file extension and the key will be the content type
    /// </summary>
    public class MimeTypeDictionary
    {
        #region Parameters

        /// <summary>
        /// Dictionary with the files mime-type in the key and the extension in the item
        /// </summary>
        private MimeTypeMap mimeTypes;

        /// <summary>
        /// Dictionary with the files format in the key and the content-type in the item
        /// </summary>
        private Dictionary<string, string> extensions;

        #endregion

        #region Methods
        /// <summary>
        /// Gets the extension for the content-type
        /// </summary>
        /// <param name="mimeType">The mime type of the file</param>
        /// <returns>Extension of the file</returns>
        public string GetExtension(string mimeType)
        {
            // The table is not built until the first call. After that the field is non-null, so
            // later calls on the same instance go straight to the lookup. Each new
            // MimeTypeDictionary builds and holds its own copy of the table, so reusing one
            // instance avoids repeating the whole Fill sequence.
            if (mimeTypes == null)
            {
                // Fill assigns a fresh MimeTypeMap before adding entries, so once it returns the
                // field is set and this branch is not taken again for this instance.
                Fill();
            }

            // Null is the answer for any content type the table does not contain, so callers must
            // check for null. An unknown type produces no exception and no default extension such
            // as ".bin".
            string extension = null;

            // The map uses the default string comparer, so the match is exact and case-sensitive.
            // "image/png" finds ".png", while "Image/PNG", " image/png" or "image/png; charset=x"
            // find nothing and return null. A null mimeType makes Dictionary.ContainsKey throw
            // ArgumentNullException before any lookup happens.
            if (mimeTypes.ContainsKey(mimeType))
            {
                // Runs only when the key is known to exist, so TryGetValue replaces the null with
                // the stored value. The value keeps its leading dot, so "application/pdf" yields
                // ".pdf", which can be appended to a file name without adding a separator.
                mimeTypes.TryGetValue(mimeType, out extension);
            }

            // The table is never changed after Fill, so the same input gives the same result on
            // every call to this instance. For example, "application/zip" gives ".zip" each time,
            // and an unlisted type gives null each time.
            return extension;
        }

        /// <summary>
        /// Fill the initial values for the dictionaries
        /// </summary>
        private void Fill()
        {
            // The field must have the MimeTypeMap type, not a plain Dictionary<string, string>.
            // The list below repeats keys, and Dictionary.Add throws ArgumentException on a
            // duplicate key, so the first repeat would abort Fill partway through. Fill also
            // replaces any existing map, so calling it again would discard the current table and
            // rebuild it from scratch.
            mimeTypes = new MimeTypeMap();

            // Each call pairs a content type with one extension. Only the first pair per type is
            // kept, so the list works as an ordered table in which earlier lines take precedence.
            // "x-world/x-3dmf" resolves to ".3dm", and its ".3dmf", ".qd3" and ".qd3d" lines have
            // no effect. Moving a line above another entry for the same type changes what
            // GetExtension returns.
            mimeTypes.Add("x-world/x-3dmf", ".3dm");
            mimeTypes.Add("x-world/x-3dmf", ".3dmf");
            // First "application/octet-stream" entry, so the generic binary type resolves to ".a".
            // Every later octet-stream line, including ".arc", ".bin", ".exe", ".lzh", ".psd",
            // ".uu" and ".zoo", is dropped by MimeTypeMap.Add and can never be returned.
            mimeTypes.Add("application/octet-stream", ".a");
            mimeTypes.Add("application/x-authorware-bin", ".aab");
            mimeTypes.Add("application/x-authorware-map", ".aam");
            mimeTypes.Add("application/x-authorware-seg", ".aas");
            mimeTypes.Add("text/vnd.abc", ".abc");
            // First "text/html" entry, so "text/html" resolves to ".html". The ".acgi", ".htm",
            // ".htmls", ".htx" and ".shtml" lines below are ignored for this content type.
            mimeTypes.Add("text/html", ".html");
            mimeTypes.Add("text/html", ".acgi");
            mimeTypes.Add("video/animaflex", ".afl");
            mimeTypes.Add("application/postscript", ".ai");
            // Both AIFF types get ".aif" because their ".aif" lines come before the ".aifc" and
            // ".aiff" ones. A lookup never returns ".aiff" for either type.
            mimeTypes.Add("audio/aiff", ".aif");
            mimeTypes.Add("audio/x-aiff", ".aif");
            mimeTypes.Add("audio/aiff", ".aifc");
            mimeTypes.Add("audio/x-aiff", ".aifc");
            mimeTypes.Add("audio/aiff", ".aiff");
            mimeTypes.Add("audio/x-aiff", ".aiff");
            mimeTypes.Add("application/x-aim", ".aim");
            mimeTypes.Add("text/x-audiosoft-intra", ".aip");
            mimeTypes.Add("application/x-navi-animation", ".ani");
            mimeTypes.Add("application/x-nokia-9000-communicator-add-on-software", ".aos");
            mimeTypes.Add("application/mime", ".aps");
            mimeTypes.Add("application/octet-stream", ".arc");
            mimeTypes.Add("application/arj", ".arj");
            mimeTypes.Add("application/octet-stream", ".arj");
            mimeTypes.Add("image/x-jg", ".art");
            // "video/x-ms-asf" resolves to ".asf", and its ".asx" line below is dropped.
            // "application/x-mplayer2" and "video/x-ms-asf-plugin" are listed only with ".asx", so
            // they return that.
            mimeTypes.Add("video/x-ms-asf", ".asf");
            mimeTypes.Add("text/x-asm", ".asm");
            mimeTypes.Add("text/asp", ".asp");
            mimeTypes.Add("application/x-mplayer2", ".asx");
            mimeTypes.Add("video/x-ms-asf", ".asx");
            mimeTypes.Add("video/x-ms-asf-plugin", ".asx");
            mimeTypes.Add("audio/basic", ".au");
            mimeTypes.Add("audio/x-au", ".au");
            // Each of the four AVI content types appears only once, so all of them return ".avi".
            mimeTypes.Add("application/x-troff-msvideo", ".avi");
            mimeTypes.Add("video/avi", ".avi");
            mimeTypes.Add("video/msvideo", ".avi");
            mimeTypes.Add("video/x-msvideo", ".avi");
            mimeTypes.Add("video/avs-video", ".avs");
            mimeTypes.Add("application/x-bcpio", ".bcpio");
            // The four binary types other than octet-stream each occur only in this group and
            // resolve to ".bin". The octet-stream line among them is ignored because that type
            // already resolved to ".a".
            mimeTypes.Add("application/mac-binary", ".bin");
            mimeTypes.Add("application/macbinary", ".bin");
            mimeTypes.Add("application/octet-stream", ".bin");
            mimeTypes.Add("application/x-binary", ".bin");
            mimeTypes.Add("application/x-macbinary", ".bin");
            // "image/bmp" resolves to ".bm" because this line precedes its ".bmp" line. Of the two
            // bitmap types, only "image/x-windows-bmp" returns ".bmp".
            mimeTypes.Add("image/bmp", ".bm");
            mimeTypes.Add("image/bmp", ".bmp");
            mimeTypes.Add("image/x-windows-bmp", ".bmp");
            mimeTypes.Add("application/book", ".boo");
            mimeTypes.Add("application/book", ".book");
            // "application/x-bzip2" resolves to ".boz" because this entry comes before its ".bz2"
            // entry. "application/x-bzip" returns ".bz".
            mimeTypes.Add("application/x-bzip2", ".boz");
            mimeTypes.Add("application/x-bsh", ".bsh");
            mimeTypes.Add("application/x-bzip", ".bz");
            mimeTypes.Add("application/x-bzip2", ".bz2");
            // First "text/plain" entry, so "text/plain" resolves to ".txt". The ".c", ".log",
            // ".conf" and every other "text/plain" line further down never win.
            mimeTypes.Add("text/plain", ".txt");
            mimeTypes.Add("text/plain", ".c");
            // First "text/x-c" entry, so that type resolves to ".c". The later ".cc" and ".cpp"
            // lines for it are dropped.
            mimeTypes.Add("text/x-c", ".c");
            mimeTypes.Add("text/plain", ".c++");
            mimeTypes.Add("application/vnd.ms-pki.seccat", ".cat");
            mimeTypes.Add("text/plain", ".cc");
            mimeTypes.Add("text/x-c", ".cc");
            mimeTypes.Add("application/clariscad", ".ccad");
            mimeTypes.Add("application/x-cocoa", ".cco");
            mimeTypes.Add("application/cdf", ".cdf");
            mimeTypes.Add("application/x-cdf", ".cdf");
            // This entry fixes "application/x-netcdf" to ".cdf", which makes the later ".nc" line
            // for the same type unreachable.
            mimeTypes.Add("application/x-netcdf", ".cdf");
            // "application/pkix-cert" and "application/x-x509-ca-cert" resolve to ".cer" because
            // they appear here first, so their ".crt" and ".der" lines are ignored.
            // "application/x-x509-user-cert" appears only with ".crt".
            mimeTypes.Add("application/pkix-cert", ".cer");
            mimeTypes.Add("application/x-x509-ca-cert", ".cer");
            mimeTypes.Add("application/x-chat", ".cha");
            mimeTypes.Add("application/x-chat", ".chat");
            // Each of these three Java class types occurs once and resolves to ".class".
            mimeTypes.Add("application/java", ".class");
            mimeTypes.Add("application/java-byte-code", ".class");
            mimeTypes.Add("application/x-java-class", ".class");
            mimeTypes.Add("application/octet-stream", ".com");
            mimeTypes.Add("text/plain", ".com");
            mimeTypes.Add("text/plain", ".conf");
            mimeTypes.Add("application/x-cpio", ".cpio");
            mimeTypes.Add("text/x-c", ".cpp");
            mimeTypes.Add("application/mac-compactpro", ".cpt");
            mimeTypes.Add("application/x-compactpro", ".cpt");
            mimeTypes.Add("application/x-cpt", ".cpt");
            mimeTypes.Add("application/pkcs-crl", ".crl");
            mimeTypes.Add("application/pkix-crl", ".crl");
            mimeTypes.Add("application/pkix-cert", ".crt");
            mimeTypes.Add("application/x-x509-ca-cert", ".crt");
            mimeTypes.Add("application/x-x509-user-cert", ".crt");
            mimeTypes.Add("application/x-csh", ".csh");
            mimeTypes.Add("text/x-script.csh", ".csh");
            // "application/x-pointplus" and "text/css" each appear once, so both return ".css".
            mimeTypes.Add("application/x-pointplus", ".css");
            mimeTypes.Add("text/css", ".css");
            mimeTypes.Add("text/plain", ".cxx");
            mimeTypes.Add("application/x-director", ".dcr");
            mimeTypes.Add("application/x-deepv", ".deepv");
            mimeTypes.Add("text/plain", ".def");
            mimeTypes.Add("application/x-x509-ca-cert", ".der");
            mimeTypes.Add("video/x-dv", ".dif");
            mimeTypes.Add("application/x-director", ".dir");
            mimeTypes.Add("video/dl", ".dl");
            mimeTypes.Add("video/x-dl", ".dl");
            // "application/msword" resolves to ".doc". The later ".dot", ".w6w", ".wiz" and
            // ".word" lines for the same type are dropped.
            mimeTypes.Add("application/msword", ".doc");
            mimeTypes.Add("application/msword", ".dot");
            mimeTypes.Add("application/commonground", ".dp");
            mimeTypes.Add("application/drafting", ".drw");
            mimeTypes.Add("application/octet-stream", ".dump");
            mimeTypes.Add("video/x-dv", ".dv");
            mimeTypes.Add("application/x-dvi", ".dvi");
            // The key includes a space and a parenthesised suffix, so only that exact full string
            // finds ".dwf". "model/vnd.dwf" on the next line is a separate key. The parenthesised
            // elisp key further down follows the same rule.
            mimeTypes.Add("drawing/x-dwf (old)", ".dwf");
            mimeTypes.Add("model/vnd.dwf", ".dwf");
            mimeTypes.Add("application/acad", ".dwg");
            // "image/vnd.dwg" and "image/x-dwg" resolve to ".dwg". Their ".dxf" and ".svf" lines
            // further down are dropped.
            mimeTypes.Add("image/vnd.dwg", ".dwg");
            mimeTypes.Add("image/x-dwg", ".dwg");
            mimeTypes.Add("application/dxf", ".dxf");
            mimeTypes.Add("image/vnd.dwg", ".dxf");
            mimeTypes.Add("image/x-dwg", ".dxf");
            mimeTypes.Add("application/x-director", ".dxr");
            mimeTypes.Add("text/x-script.elisp", ".el");
            mimeTypes.Add("application/x-bytecode.elisp (compiled elisp)", ".elc");
            mimeTypes.Add("application/x-elc", ".elc");
            mimeTypes.Add("application/x-envoy", ".env");
            mimeTypes.Add("application/postscript", ".eps");
            mimeTypes.Add("application/x-esrehber", ".es");
            mimeTypes.Add("text/x-setext", ".etx");
            mimeTypes.Add("application/envoy", ".evy");
            mimeTypes.Add("application/x-envoy", ".evy");
            mimeTypes.Add("application/octet-stream", ".exe");
            mimeTypes.Add("text/plain", ".f");
            // "text/x-fortran" resolves to ".f", so its ".f77", ".f90" and ".for" lines are
            // ignored.
            mimeTypes.Add("text/x-fortran", ".f");
            mimeTypes.Add("text/x-fortran", ".f77");
            mimeTypes.Add("text/plain", ".f90");
            mimeTypes.Add("text/x-fortran", ".f90");
            mimeTypes.Add("application/vnd.fdf", ".fdf");
            mimeTypes.Add("application/fractals", ".fif");
            mimeTypes.Add("image/fif", ".fif");
            mimeTypes.Add("video/fli", ".fli");
            mimeTypes.Add("video/x-fli", ".fli");
            mimeTypes.Add("image/florian", ".flo");
            mimeTypes.Add("text/vnd.fmi.flexstor", ".flx");
            mimeTypes.Add("video/x-atomic3d-feature", ".fmf");
            mimeTypes.Add("text/plain", ".for");
            mimeTypes.Add("text/x-fortran", ".for");
            mimeTypes.Add("image/vnd.fpx", ".fpx");
            mimeTypes.Add("image/vnd.net-fpx", ".fpx");
            mimeTypes.Add("application/freeloader", ".frl");
            mimeTypes.Add("audio/make", ".funk");
            mimeTypes.Add("text/plain", ".g");
            mimeTypes.Add("image/g3fax", ".g3");
            mimeTypes.Add("image/gif", ".gif");
            mimeTypes.Add("video/gl", ".gl");
            mimeTypes.Add("video/x-gl", ".gl");
            mimeTypes.Add("audio/x-gsm", ".gsd");
            mimeTypes.Add("audio/x-gsm", ".gsm");
            mimeTypes.Add("application/x-gsp", ".gsp");
            mimeTypes.Add("application/x-gss", ".gss");
            mimeTypes.Add("application/x-gtar", ".gtar");
            // First "application/x-compressed" entry, so that type returns ".gz". Its later
            // ".tgz", ".z" and ".zip" lines are all dropped, so a lookup of this type never yields
            // ".zip".
            mimeTypes.Add("application/x-compressed", ".gz");
            // "application/x-gzip" resolves to ".gz" rather than ".gzip" because this line
            // precedes that one.
            mimeTypes.Add("application/x-gzip", ".gz");
            mimeTypes.Add("application/x-gzip", ".gzip");
            mimeTypes.Add("multipart/x-gzip", ".gzip");
            mimeTypes.Add("text/plain", ".h");
            mimeTypes.Add("text/x-h", ".h");
            mimeTypes.Add("application/x-hdf", ".hdf");
            mimeTypes.Add("application/x-helpfile", ".help");
            mimeTypes.Add("application/vnd.hp-hpgl", ".hgl");
            mimeTypes.Add("text/plain", ".hh");
            mimeTypes.Add("text/x-h", ".hh");
            mimeTypes.Add("text/x-script", ".hlb");
            mimeTypes.Add("application/hlp", ".hlp");
            mimeTypes.Add("application/x-helpfile", ".hlp");
            mimeTypes.Add("application/x-winhelp", ".hlp");
            mimeTypes.Add("application/vnd.hp-hpgl", ".hpg");
            mimeTypes.Add("application/vnd.hp-hpgl", ".hpgl");
            // Each of the six BinHex variants occurs once, so all of them resolve to ".hqx".
            mimeTypes.Add("application/binhex", ".hqx");
            mimeTypes.Add("application/binhex4", ".hqx");
            mimeTypes.Add("application/mac-binhex", ".hqx");
            mimeTypes.Add("application/mac-binhex40", ".hqx");
            mimeTypes.Add("application/x-binhex40", ".hqx");
            mimeTypes.Add("application/x-mac-binhex40", ".hqx");
            mimeTypes.Add("application/hta", ".hta");
            mimeTypes.Add("text/x-component", ".htc");
            mimeTypes.Add("text/html", ".htm");
            mimeTypes.Add("text/html", ".htmls");
            mimeTypes.Add("text/webviewhtml", ".htt");
            mimeTypes.Add("text/html", ".htx");
            mimeTypes.Add("x-conference/x-cooltalk", ".ice");
            mimeTypes.Add("image/x-icon", ".ico");
            mimeTypes.Add("text/plain", ".idc");
            mimeTypes.Add("image/ief", ".ief");
            mimeTypes.Add("image/ief", ".iefs");
            mimeTypes.Add("application/iges", ".iges");
            mimeTypes.Add("model/iges", ".iges");
            mimeTypes.Add("application/iges", ".igs");
            mimeTypes.Add("model/iges", ".igs");
            mimeTypes.Add("application/x-ima", ".ima");
            mimeTypes.Add("application/x-httpd-imap", ".imap");
            mimeTypes.Add("application/inf", ".inf");
            mimeTypes.Add("application/x-internett-signup", ".ins");
            mimeTypes.Add("application/x-ip2", ".ip");
            mimeTypes.Add("video/x-isvideo", ".isu");
            mimeTypes.Add("audio/it", ".it");
            mimeTypes.Add("application/x-inventor", ".iv");
            mimeTypes.Add("i-world/i-vrml", ".ivr");
            mimeTypes.Add("application/x-livescreen", ".ivy");
            mimeTypes.Add("audio/x-jam", ".jam");
            mimeTypes.Add("text/plain", ".jav");
            // "text/x-java-source" resolves to ".jav", not ".java", because this line comes first.
            mimeTypes.Add("text/x-java-source", ".jav");
            mimeTypes.Add("text/plain", ".java");
            mimeTypes.Add("text/x-java-source", ".java");
            mimeTypes.Add("application/x-java-commerce", ".jcm");
            // First "image/jpeg" and "image/pjpeg" entries, so both types return ".jfif". The
            // ".jpe", ".jpeg" and ".jpg" lines below are dropped for them, so
            // GetExtension("image/jpeg") gives ".jfif" and never ".jpg".
            mimeTypes.Add("image/jpeg", ".jfif");
            mimeTypes.Add("image/pjpeg", ".jfif");
            mimeTypes.Add("image/jpeg", ".jfif-tbnl");
            mimeTypes.Add("image/jpeg", ".jpe");
            mimeTypes.Add("image/pjpeg", ".jpe");
            mimeTypes.Add("image/jpeg", ".jpeg");
            mimeTypes.Add("image/pjpeg", ".jpeg");
            mimeTypes.Add("image/jpeg", ".jpg");
            mimeTypes.Add("image/pjpeg", ".jpg");
            mimeTypes.Add("image/x-jps", ".jps");
            // Each of these five JavaScript and ECMAScript types appears only once, so each
            // returns ".js".
            mimeTypes.Add("application/x-javascript", ".js");
            mimeTypes.Add("application/javascript", ".js");
            mimeTypes.Add("application/ecmascript", ".js");
            mimeTypes.Add("text/javascript", ".js");
            mimeTypes.Add("text/ecmascript", ".js");
            mimeTypes.Add("image/jutvision", ".jut");
            // First "audio/midi" entry, so that type returns ".kar". Its ".mid" and ".midi" lines
            // further down are dropped.
            mimeTypes.Add("audio/midi", ".kar");
            mimeTypes.Add("music/x-karaoke", ".kar");
            mimeTypes.Add("application/x-ksh", ".ksh");
            mimeTypes.Add("text/x-script.ksh", ".ksh");
            mimeTypes.Add("audio/nspaudio", ".la");
            mimeTypes.Add("audio/x-nspaudio", ".la");
            mimeTypes.Add("audio/x-liveaudio", ".lam");
            mimeTypes.Add("application/x-latex", ".latex");
            mimeTypes.Add("application/lha", ".lha");
            mimeTypes.Add("application/octet-stream", ".lha");
            mimeTypes.Add("application/x-lha", ".lha");
            mimeTypes.Add("application/octet-stream", ".lhx");
            mimeTypes.Add("text/plain", ".list");
            mimeTypes.Add("audio/nspaudio", ".lma");
            mimeTypes.Add("audio/x-nspaudio", ".lma");
            mimeTypes.Add("text/plain", ".log");
            mimeTypes.Add("application/x-lisp", ".lsp");
            mimeTypes.Add("text/x-script.lisp", ".lsp");
            mimeTypes.Add("text/plain", ".lst");
            mimeTypes.Add("text/x-la-asf", ".lsx");
            mimeTypes.Add("application/x-latex", ".ltx");
            mimeTypes.Add("application/octet-stream", ".lzh");
            mimeTypes.Add("application/x-lzh", ".lzh");
            mimeTypes.Add("application/lzx", ".lzx");
            mimeTypes.Add("application/octet-stream", ".lzx");
            mimeTypes.Add("application/x-lzx", ".lzx");
            mimeTypes.Add("text/plain", ".m");
            mimeTypes.Add("text/x-m", ".m");
            // First "video/mpeg" entry, so that type returns ".m1v". Its ".m2v", ".mpeg" and
            // ".mpg" lines are ignored.
            mimeTypes.Add("video/mpeg", ".m1v");
            // First "audio/mpeg" entry, so "audio/mpeg" resolves to ".mp3" rather than ".m2a",
            // ".mp2", ".mpa", ".mpg" or ".mpga".
            mimeTypes.Add("audio/mpeg", ".mp3");
            mimeTypes.Add("audio/mpeg", ".m2a");
            mimeTypes.Add("video/mpeg", ".m2v");
            mimeTypes.Add("audio/x-mpequrl", ".m3u");
            mimeTypes.Add("application/x-troff-man", ".man");
            mimeTypes.Add("application/x-navimap", ".map");
            mimeTypes.Add("text/plain", ".mar");
            mimeTypes.Add("application/mbedlet", ".mbd");
            mimeTypes.Add("application/x-magic-cap-package-1.0", ".mc$");
            mimeTypes.Add("application/mcad", ".mcd");
            mimeTypes.Add("application/x-mathcad", ".mcd");
            mimeTypes.Add("image/vasa", ".mcf");
            mimeTypes.Add("text/mcf", ".mcf");
            mimeTypes.Add("application/netmc", ".mcp");
            mimeTypes.Add("application/x-troff-me", ".me");
            // "message/rfc822" resolves to ".mht". The ".mhtml" and ".mime" lines for it are
            // dropped.
            mimeTypes.Add("message/rfc822", ".mht");
            mimeTypes.Add("message/rfc822", ".mhtml");
            // Apart from "audio/midi", each MIDI type in this group first appears with ".mid" and
            // returns it. Their ".midi" lines are ignored.
            mimeTypes.Add("application/x-midi", ".mid");
            mimeTypes.Add("audio/midi", ".mid");
            mimeTypes.Add("audio/x-mid", ".mid");
            mimeTypes.Add("audio/x-midi", ".mid");
            mimeTypes.Add("music/crescendo", ".mid");
            mimeTypes.Add("x-music/x-midi", ".mid");
            mimeTypes.Add("application/x-midi", ".midi");
            mimeTypes.Add("audio/midi", ".midi");
            mimeTypes.Add("audio/x-mid", ".midi");
            mimeTypes.Add("audio/x-midi", ".midi");
            mimeTypes.Add("music/crescendo", ".midi");
            mimeTypes.Add("x-music/x-midi", ".midi");
            mimeTypes.Add("application/x-frame", ".mif");
            mimeTypes.Add("application/x-mif", ".mif");
            mimeTypes.Add("message/rfc822", ".mime");
            mimeTypes.Add("www/mime", ".mime");
            mimeTypes.Add("audio/x-vnd.audioexplosion.mjuicemediafile", ".mjf");
            mimeTypes.Add("video/x-motion-jpeg", ".mjpg");
            mimeTypes.Add("application/base64", ".mm");
            mimeTypes.Add("application/x-meme", ".mm");
            mimeTypes.Add("application/base64", ".mme");
            mimeTypes.Add("audio/mod", ".mod");
            mimeTypes.Add("audio/x-mod", ".mod");
            // "video/quicktime" resolves to ".moov" because this line precedes its ".mov" and
            // ".qt" lines.
            mimeTypes.Add("video/quicktime", ".moov");
            mimeTypes.Add("video/quicktime", ".mov");
            mimeTypes.Add("video/x-sgi-movie", ".movie");
            // Only the first line per type counts, so "audio/x-mpeg" and "video/x-mpeg" return
            // ".mp2". The ".mp3" lines below for "video/mpeg" and "video/x-mpeg" are dropped.
            mimeTypes.Add("audio/mpeg", ".mp2");
            mimeTypes.Add("audio/x-mpeg", ".mp2");
            mimeTypes.Add("video/mpeg", ".mp2");
            mimeTypes.Add("video/x-mpeg", ".mp2");
            mimeTypes.Add("video/x-mpeq2a", ".mp2");
            // "audio/mpeg3" and "audio/x-mpeg-3" appear only here, so both return ".mp3".
            mimeTypes.Add("audio/mpeg3", ".mp3");
            mimeTypes.Add("audio/x-mpeg-3", ".mp3");
            mimeTypes.Add("video/mpeg", ".mp3");
            mimeTypes.Add("video/x-mpeg", ".mp3");
            mimeTypes.Add("audio/mpeg", ".mpa");
            mimeTypes.Add("video/mpeg", ".mpa");
            // "application/x-project" resolves to ".mpc", so ".mpt", ".mpv" and ".mpx" are never
            // returned for it.
            mimeTypes.Add("application/x-project", ".mpc");
            mimeTypes.Add("video/mpeg", ".mpe");
            mimeTypes.Add("video/mpeg", ".mpeg");
            mimeTypes.Add("audio/mpeg", ".mpg");
            mimeTypes.Add("video/mpeg", ".mpg");
            mimeTypes.Add("audio/mpeg", ".mpga");
            mimeTypes.Add("application/vnd.ms-project", ".mpp");
            mimeTypes.Add("application/x-project", ".mpt");
            mimeTypes.Add("application/x-project", ".mpv");
            mimeTypes.Add("application/x-project", ".mpx");
            mimeTypes.Add("application/marc", ".mrc");
            mimeTypes.Add("application/x-troff-ms", ".ms");
            mimeTypes.Add("video/x-sgi-movie", ".mv");
            mimeTypes.Add("audio/make", ".my");
            mimeTypes.Add("application/x-vnd.audioexplosion.mzz", ".mzz");
            mimeTypes.Add("image/naplps", ".nap");
            mimeTypes.Add("image/naplps", ".naplps");
            mimeTypes.Add("application/x-netcdf", ".nc");
            mimeTypes.Add("application/vnd.nokia.configuration-message", ".ncm");
            mimeTypes.Add("image/x-niff", ".nif");
            mimeTypes.Add("image/x-niff", ".niff");
            mimeTypes.Add("application/x-mix-transfer", ".nix");
            mimeTypes.Add("application/x-conference", ".nsc");
            mimeTypes.Add("application/x-navidoc", ".nvd");
            mimeTypes.Add("application/octet-stream", ".o");
            mimeTypes.Add("application/oda", ".oda");
            mimeTypes.Add("application/x-omc", ".omc");
            mimeTypes.Add("application/x-omcdatamaker", ".omcd");
            mimeTypes.Add("application/x-omcregerator", ".omcr");
            mimeTypes.Add("text/x-pascal", ".p");
            mimeTypes.Add("application/pkcs10", ".p10");
            mimeTypes.Add("application/x-pkcs10", ".p10");
            mimeTypes.Add("application/pkcs-12", ".p12");
            mimeTypes.Add("application/x-pkcs12", ".p12");
            mimeTypes.Add("application/x-pkcs7-signature", ".p7a");
            // Both PKCS #7 MIME types resolve to ".p7c" because their ".p7m" lines come after.
            mimeTypes.Add("application/pkcs7-mime", ".p7c");
            mimeTypes.Add("application/x-pkcs7-mime", ".p7c");
            mimeTypes.Add("application/pkcs7-mime", ".p7m");
            mimeTypes.Add("application/x-pkcs7-mime", ".p7m");
            mimeTypes.Add("application/x-pkcs7-certreqresp", ".p7r");
            mimeTypes.Add("application/pkcs7-signature", ".p7s");
            mimeTypes.Add("application/pro_eng", ".part");
            mimeTypes.Add("text/pascal", ".pas");
            mimeTypes.Add("image/x-portable-bitmap", ".pbm");
            mimeTypes.Add("application/vnd.hp-pcl", ".pcl");
            mimeTypes.Add("application/x-pcl", ".pcl");
            mimeTypes.Add("image/x-pict", ".pct");
            mimeTypes.Add("image/x-pcx", ".pcx");
            mimeTypes.Add("chemical/x-pdb", ".pdb");
            mimeTypes.Add("application/pdf", ".pdf");
            mimeTypes.Add("audio/make", ".pfunk");
            mimeTypes.Add("audio/make.my.funk", ".pfunk");
            mimeTypes.Add("image/x-portable-graymap", ".pgm");
            mimeTypes.Add("image/x-portable-greymap", ".pgm");
            mimeTypes.Add("image/pict", ".pic");
            mimeTypes.Add("image/pict", ".pict");
            mimeTypes.Add("application/x-newton-compatible-pkg", ".pkg");
            mimeTypes.Add("application/vnd.ms-pki.pko", ".pko");
            mimeTypes.Add("text/plain", ".pl");
            mimeTypes.Add("text/x-script.perl", ".pl");
            mimeTypes.Add("application/x-pixclscript", ".plx");
            // "image/x-xpixmap" resolves to ".pm" here, ahead of its ".xpm" line near the end of
            // the list. "image/xpm" returns ".xpm".
            mimeTypes.Add("image/x-xpixmap", ".pm");
            mimeTypes.Add("text/x-script.perl-module", ".pm");
            mimeTypes.Add("application/x-pagemaker", ".pm4");
            mimeTypes.Add("application/x-pagemaker", ".pm5");
            // "image/png" resolves to ".png", and the ".x-png" line near the end is dropped.
            mimeTypes.Add("image/png", ".png");
            mimeTypes.Add("application/x-portable-anymap", ".pnm");
            mimeTypes.Add("image/x-portable-anymap", ".pnm");
            mimeTypes.Add("application/mspowerpoint", ".pot");
            // "application/mspowerpoint" and "application/vnd.ms-powerpoint" resolve to ".pot".
            // "application/powerpoint" and "application/x-mspowerpoint" appear only with ".ppt".
            mimeTypes.Add("application/vnd.ms-powerpoint", ".pot");
            mimeTypes.Add("model/x-pov", ".pov");
            mimeTypes.Add("application/vnd.ms-powerpoint", ".ppa");
            mimeTypes.Add("image/x-portable-pixmap", ".ppm");
            mimeTypes.Add("application/mspowerpoint", ".pps");
            mimeTypes.Add("application/vnd.ms-powerpoint", ".pps");
            mimeTypes.Add("application/mspowerpoint", ".ppt");
            mimeTypes.Add("application/powerpoint", ".ppt");
            mimeTypes.Add("application/vnd.ms-powerpoint", ".ppt");
            mimeTypes.Add("application/x-mspowerpoint", ".ppt");
            mimeTypes.Add("application/mspowerpoint", ".ppz");
            mimeTypes.Add("application/x-freelance", ".pre");
            mimeTypes.Add("application/pro_eng", ".prt");
            mimeTypes.Add("application/postscript", ".ps");
            mimeTypes.Add("application/octet-stream", ".psd");
            mimeTypes.Add("paleovu/x-pv", ".pvu");
            mimeTypes.Add("application/vnd.ms-powerpoint", ".pwz");
            mimeTypes.Add("text/x-script.phyton", ".py");
            mimeTypes.Add("application/x-bytecode.python", ".pyc");
            mimeTypes.Add("audio/vnd.qcelp", ".qcp");
            mimeTypes.Add("x-world/x-3dmf", ".qd3");
            mimeTypes.Add("x-world/x-3dmf", ".qd3d");
            mimeTypes.Add("image/x-quicktime", ".qif");
            mimeTypes.Add("video/quicktime", ".qt");
            mimeTypes.Add("video/x-qtc", ".qtc");
            mimeTypes.Add("image/x-quicktime", ".qti");
            mimeTypes.Add("image/x-quicktime", ".qtif");
            // The three RealAudio types here return ".ra". Their ".ram", ".rm", ".rmm", ".rmp" and
            // ".rpm" lines are ignored.
            mimeTypes.Add("audio/x-pn-realaudio", ".ra");
            mimeTypes.Add("audio/x-pn-realaudio-plugin", ".ra");
            mimeTypes.Add("audio/x-realaudio", ".ra");
            mimeTypes.Add("audio/x-pn-realaudio", ".ram");
            mimeTypes.Add("application/x-cmu-raster", ".ras");
            mimeTypes.Add("image/cmu-raster", ".ras");
            mimeTypes.Add("image/x-cmu-raster", ".ras");
            mimeTypes.Add("image/cmu-raster", ".rast");
            mimeTypes.Add("text/x-script.rexx", ".rexx");
            mimeTypes.Add("image/vnd.rn-realflash", ".rf");
            mimeTypes.Add("image/x-rgb", ".rgb");
            mimeTypes.Add("application/vnd.rn-realmedia", ".rm");
            mimeTypes.Add("audio/x-pn-realaudio", ".rm");
            mimeTypes.Add("audio/mid", ".rmi");
            mimeTypes.Add("audio/x-pn-realaudio", ".rmm");
            mimeTypes.Add("audio/x-pn-realaudio", ".rmp");
            mimeTypes.Add("audio/x-pn-realaudio-plugin", ".rmp");
            mimeTypes.Add("application/ringing-tones", ".rng");
            mimeTypes.Add("application/vnd.nokia.ringing-tone", ".rng");
            mimeTypes.Add("application/vnd.rn-realplayer", ".rnx");
            // "application/x-troff" resolves to ".roff", and the ".t" and ".tr" lines for it are
            // dropped.
            mimeTypes.Add("application/x-troff", ".roff");
            mimeTypes.Add("image/vnd.rn-realpix", ".rp");
            mimeTypes.Add("audio/x-pn-realaudio-plugin", ".rpm");
            // "text/richtext" resolves to ".rt", and "application/rtf" resolves to ".rtf" rather
            // than ".rtx".
            mimeTypes.Add("text/richtext", ".rt");
            mimeTypes.Add("text/vnd.rn-realtext", ".rt");
            mimeTypes.Add("application/rtf", ".rtf");
            mimeTypes.Add("application/x-rtf", ".rtf");
            mimeTypes.Add("text/richtext", ".rtf");
            mimeTypes.Add("application/rtf", ".rtx");
            mimeTypes.Add("text/richtext", ".rtx");
            mimeTypes.Add("video/vnd.rn-realvideo", ".rv");
            mimeTypes.Add("text/x-asm", ".s");
            mimeTypes.Add("audio/s3m", ".s3m");
            mimeTypes.Add("application/octet-stream", ".saveme");
            // "application/x-tbook" resolves to ".sbk", so its ".tbk" line is ignored.
            // "application/toolbook" returns ".tbk".
            mimeTypes.Add("application/x-tbook", ".sbk");
            mimeTypes.Add("application/x-lotusscreencam", ".scm");
            mimeTypes.Add("text/x-script.guile", ".scm");
            mimeTypes.Add("text/x-script.scheme", ".scm");
            mimeTypes.Add("video/x-scm", ".scm");
            mimeTypes.Add("text/plain", ".sdml");
            mimeTypes.Add("application/sdp", ".sdp");
            mimeTypes.Add("application/x-sdp", ".sdp");
            mimeTypes.Add("application/sounder", ".sdr");
            mimeTypes.Add("application/sea", ".sea");
            mimeTypes.Add("application/x-sea", ".sea");
            mimeTypes.Add("application/set", ".set");
            mimeTypes.Add("text/sgml", ".sgm");
            mimeTypes.Add("text/x-sgml", ".sgm");
            mimeTypes.Add("text/sgml", ".sgml");
            mimeTypes.Add("text/x-sgml", ".sgml");
            // "application/x-bsh" already resolved to ".bsh" earlier, so this line and its ".shar"
            // line are dropped. "application/x-shar" returns ".sh" because its ".sh" line precedes
            // its ".shar" line.
            mimeTypes.Add("application/x-bsh", ".sh");
            mimeTypes.Add("application/x-sh", ".sh");
            mimeTypes.Add("application/x-shar", ".sh");
            mimeTypes.Add("text/x-script.sh", ".sh");
            mimeTypes.Add("application/x-bsh", ".shar");
            mimeTypes.Add("application/x-shar", ".shar");
            mimeTypes.Add("text/html", ".shtml");
            // "text/x-server-parsed-html" resolves to ".shtml", and its ".ssi" line is dropped.
            mimeTypes.Add("text/x-server-parsed-html", ".shtml");
            mimeTypes.Add("audio/x-psid", ".sid");
            mimeTypes.Add("application/x-sit", ".sit");
            mimeTypes.Add("application/x-stuffit", ".sit");
            mimeTypes.Add("application/x-koan", ".skd");
            mimeTypes.Add("application/x-koan", ".skm");
            mimeTypes.Add("application/x-koan", ".skp");
            mimeTypes.Add("application/x-koan", ".skt");
            mimeTypes.Add("application/x-seelogo", ".sl");
            mimeTypes.Add("application/smil", ".smi");
            mimeTypes.Add("application/smil", ".smil");
            mimeTypes.Add("audio/basic", ".snd");
            mimeTypes.Add("audio/x-adpcm", ".snd");
            mimeTypes.Add("application/solids", ".sol");
            mimeTypes.Add("application/x-pkcs7-certificates", ".spc");
            mimeTypes.Add("text/x-speech", ".spc");
            mimeTypes.Add("application/futuresplash", ".spl");
            mimeTypes.Add("application/x-sprite", ".spr");
            mimeTypes.Add("application/x-sprite", ".sprite");
            mimeTypes.Add("application/x-wais-source", ".src");
            mimeTypes.Add("text/x-server-parsed-html", ".ssi");
            mimeTypes.Add("application/streamingmedia", ".ssm");
            mimeTypes.Add("application/vnd.ms-pki.certstore", ".sst");
            mimeTypes.Add("application/step", ".step");
            mimeTypes.Add("application/sla", ".stl");
            mimeTypes.Add("application/vnd.ms-pki.stl", ".stl");
            mimeTypes.Add("application/x-navistyle", ".stl");
            mimeTypes.Add("application/step", ".stp");
            mimeTypes.Add("application/x-sv4cpio", ".sv4cpio");
            mimeTypes.Add("application/x-sv4crc", ".sv4crc");
            mimeTypes.Add("image/vnd.dwg", ".svf");
            mimeTypes.Add("image/x-dwg", ".svf");
            // "application/x-world" resolves to ".svr", and its ".wrl" line is ignored.
            mimeTypes.Add("application/x-world", ".svr");
            mimeTypes.Add("x-world/x-svr", ".svr");
            mimeTypes.Add("application/x-shockwave-flash", ".swf");
            mimeTypes.Add("application/x-troff", ".t");
            mimeTypes.Add("text/x-speech", ".talk");
            mimeTypes.Add("application/x-tar", ".tar");
            mimeTypes.Add("application/toolbook", ".tbk");
            mimeTypes.Add("application/x-tbook", ".tbk");
            mimeTypes.Add("application/x-tcl", ".tcl");
            mimeTypes.Add("text/x-script.tcl", ".tcl");
            mimeTypes.Add("text/x-script.tcsh", ".tcsh");
            mimeTypes.Add("application/x-tex", ".tex");
            mimeTypes.Add("application/x-texinfo", ".texi");
            mimeTypes.Add("application/x-texinfo", ".texinfo");
            // "application/plain" appears only here and returns ".text".
            mimeTypes.Add("application/plain", ".text");
            mimeTypes.Add("text/plain", ".text");
            mimeTypes.Add("application/gnutar", ".tgz");
            mimeTypes.Add("application/x-compressed", ".tgz");
            // Both TIFF types resolve to ".tif" because these lines come before the ".tiff" ones.
            mimeTypes.Add("image/tiff", ".tif");
            mimeTypes.Add("image/x-tiff", ".tif");
            mimeTypes.Add("image/tiff", ".tiff");
            mimeTypes.Add("image/x-tiff", ".tiff");
            mimeTypes.Add("application/x-troff", ".tr");
            mimeTypes.Add("audio/tsp-audio", ".tsi");
            mimeTypes.Add("application/dsptype", ".tsp");
            mimeTypes.Add("audio/tsplayer", ".tsp");
            mimeTypes.Add("text/tab-separated-values", ".tsv");
            mimeTypes.Add("image/florian", ".turbot");
            mimeTypes.Add("text/x-uil", ".uil");
            // "text/uri-list" resolves to ".uni", so ".unis", ".uri" and ".uris" are not returned.
            mimeTypes.Add("text/uri-list", ".uni");
            mimeTypes.Add("text/uri-list", ".unis");
            mimeTypes.Add("application/i-deas", ".unv");
            mimeTypes.Add("text/uri-list", ".uri");
            mimeTypes.Add("text/uri-list", ".uris");
            mimeTypes.Add("application/x-ustar", ".ustar");
            mimeTypes.Add("multipart/x-ustar", ".ustar");
            mimeTypes.Add("application/octet-stream", ".uu");
            mimeTypes.Add("text/x-uuencode", ".uu");
            mimeTypes.Add("text/x-uuencode", ".uue");
            mimeTypes.Add("application/x-cdlink", ".vcd");
            mimeTypes.Add("text/x-vcalendar", ".vcs");
            mimeTypes.Add("application/vda", ".vda");
            mimeTypes.Add("video/vdo", ".vdo");
            mimeTypes.Add("application/groupwise", ".vew");
            mimeTypes.Add("video/vivo", ".viv");
            mimeTypes.Add("video/vnd.vivo", ".viv");
            mimeTypes.Add("video/vivo", ".vivo");
            mimeTypes.Add("video/vnd.vivo", ".vivo");
            mimeTypes.Add("application/vocaltec-media-desc", ".vmd");
            mimeTypes.Add("application/vocaltec-media-file", ".vmf");
            mimeTypes.Add("audio/voc", ".voc");
            mimeTypes.Add("audio/x-voc", ".voc");
            mimeTypes.Add("video/vosaic", ".vos");
            mimeTypes.Add("audio/voxware", ".vox");
            mimeTypes.Add("audio/x-twinvq-plugin", ".vqe");
            mimeTypes.Add("audio/x-twinvq", ".vqf");
            mimeTypes.Add("audio/x-twinvq-plugin", ".vql");
            mimeTypes.Add("application/x-vrml", ".vrml");
            // "model/vrml" and "x-world/x-vrml" resolve to ".vrml". Their ".wrl" and ".wrz" lines
            // are dropped.
            mimeTypes.Add("model/vrml", ".vrml");
            mimeTypes.Add("x-world/x-vrml", ".vrml");
            mimeTypes.Add("x-world/x-vrt", ".vrt");
            mimeTypes.Add("application/x-visio", ".vsd");
            mimeTypes.Add("application/x-visio", ".vst");
            mimeTypes.Add("application/x-visio", ".vsw");
            // "application/wordperfect6.0" first appears here, so it returns ".w60" and its ".wp5"
            // line is ignored.
            mimeTypes.Add("application/wordperfect6.0", ".w60");
            mimeTypes.Add("application/wordperfect6.1", ".w61");
            mimeTypes.Add("application/msword", ".w6w");
            mimeTypes.Add("audio/wav", ".wav");
            mimeTypes.Add("audio/x-wav", ".wav");
            mimeTypes.Add("application/x-qpro", ".wb1");
            mimeTypes.Add("image/vnd.wap.wbmp", ".wbmp");
            mimeTypes.Add("application/vnd.xara", ".web");
            mimeTypes.Add("application/msword", ".wiz");
            mimeTypes.Add("application/x-123", ".wk1");
            mimeTypes.Add("windows/metafile", ".wmf");
            mimeTypes.Add("text/vnd.wap.wml", ".wml");
            mimeTypes.Add("application/vnd.wap.wmlc", ".wmlc");
            mimeTypes.Add("text/vnd.wap.wmlscript", ".wmls");
            mimeTypes.Add("application/vnd.wap.wmlscriptc", ".wmlsc");
            mimeTypes.Add("application/msword", ".word");
            // "application/wordperfect" resolves to ".wp". Its ".wp5", ".wp6" and ".wpd" lines are
            // dropped.
            mimeTypes.Add("application/wordperfect", ".wp");
            mimeTypes.Add("application/wordperfect", ".wp5");
            mimeTypes.Add("application/wordperfect6.0", ".wp5");
            mimeTypes.Add("application/wordperfect", ".wp6");
            mimeTypes.Add("application/wordperfect", ".wpd");
            mimeTypes.Add("application/x-wpwin", ".wpd");
            mimeTypes.Add("application/x-lotus", ".wq1");
            mimeTypes.Add("application/mswrite", ".wri");
            mimeTypes.Add("application/x-wri", ".wri");
            mimeTypes.Add("application/x-world", ".wrl");
            mimeTypes.Add("model/vrml", ".wrl");
            mimeTypes.Add("x-world/x-vrml", ".wrl");
            mimeTypes.Add("model/vrml", ".wrz");
            mimeTypes.Add("x-world/x-vrml", ".wrz");
            mimeTypes.Add("text/scriplet", ".wsc");
            mimeTypes.Add("application/x-wais-source", ".wsrc");
            mimeTypes.Add("application/x-wintalk", ".wtk");
            mimeTypes.Add("image/x-xbitmap", ".xbm");
            mimeTypes.Add("image/x-xbm", ".xbm");
            mimeTypes.Add("image/xbm", ".xbm");
            mimeTypes.Add("video/x-amt-demorun", ".xdr");
            mimeTypes.Add("xgl/drawing", ".xgz");
            mimeTypes.Add("image/vnd.xiff", ".xif");
            // First "application/excel" entry, so that type resolves to ".xl". Other Excel types
            // take the first extension registered for them: "application/x-excel" and
            // "application/x-msexcel" give ".xla", and "application/vnd.ms-excel" gives ".xls".
            mimeTypes.Add("application/excel", ".xl");
            mimeTypes.Add("application/excel", ".xla");
            mimeTypes.Add("application/x-excel", ".xla");
            mimeTypes.Add("application/x-msexcel", ".xla");
            mimeTypes.Add("application/excel", ".xlb");
            mimeTypes.Add("application/vnd.ms-excel", ".xls");
            mimeTypes.Add("application/vnd.ms-excel", ".xlb");
            mimeTypes.Add("application/x-excel", ".xlb");
            mimeTypes.Add("application/excel", ".xlc");
            mimeTypes.Add("application/vnd.ms-excel", ".xlc");
            mimeTypes.Add("application/x-excel", ".xlc");
            mimeTypes.Add("application/excel", ".xld");
            mimeTypes.Add("application/x-excel", ".xld");
            mimeTypes.Add("application/excel", ".xlk");
            mimeTypes.Add("application/x-excel", ".xlk");
            mimeTypes.Add("application/excel", ".xll");
            mimeTypes.Add("application/vnd.ms-excel", ".xll");
            mimeTypes.Add("application/x-excel", ".xll");
            mimeTypes.Add("application/excel", ".xlm");
            mimeTypes.Add("application/vnd.ms-excel", ".xlm");
            mimeTypes.Add("application/x-excel", ".xlm");
            mimeTypes.Add("application/excel", ".xls");
            mimeTypes.Add("application/x-excel", ".xls");
            mimeTypes.Add("application/x-msexcel", ".xls");
            mimeTypes.Add("application/excel", ".xlt");
            mimeTypes.Add("application/x-excel", ".xlt");
            mimeTypes.Add("application/excel", ".xlv");
            mimeTypes.Add("application/x-excel", ".xlv");
            mimeTypes.Add("application/excel", ".xlw");
            mimeTypes.Add("application/vnd.ms-excel", ".xlw");
            mimeTypes.Add("application/x-excel", ".xlw");
            mimeTypes.Add("application/x-msexcel", ".xlw");
            mimeTypes.Add("audio/xm", ".xm");
            // Both XML types appear once and return ".xml".
            mimeTypes.Add("application/xml", ".xml");
            mimeTypes.Add("text/xml", ".xml");
            mimeTypes.Add("xgl/movie", ".xmz");
            mimeTypes.Add("application/x-vnd.ls-xpix", ".xpix");
            mimeTypes.Add("image/x-xpixmap", ".xpm");
            mimeTypes.Add("image/xpm", ".xpm");
            mimeTypes.Add("image/png", ".x-png");
            mimeTypes.Add("video/x-amt-showrun", ".xsr");
            mimeTypes.Add("image/x-xwd", ".xwd");
            mimeTypes.Add("image/x-xwindowdump", ".xwd");
            mimeTypes.Add("chemical/x-pdb", ".xyz");
            mimeTypes.Add("application/x-compress", ".z");
            mimeTypes.Add("application/x-compressed", ".z");
            // "application/x-compressed" already resolved to ".gz", so this line is dropped.
            // "application/x-zip-compressed", "application/zip" and "multipart/x-zip" each appear
            // once and return ".zip".
            mimeTypes.Add("application/x-compressed", ".zip");
            mimeTypes.Add("application/x-zip-compressed", ".zip");
            mimeTypes.Add("application/zip", ".zip");
            mimeTypes.Add("multipart/x-zip", ".zip");
            // Dropped, because "application/octet-stream" already resolved to ".a".
            mimeTypes.Add("application/octet-stream", ".zoo");
            // A type appended after the last entry takes effect only if that type is not already
            // listed earlier.
            mimeTypes.Add("text/x-script.zsh", ".zsh");
        }
        #endregion

        /// <summary>
        /// Dictionary that keeps the first extension registered for each mime-type
        /// </summary>
        private class MimeTypeMap : Dictionary<string, string>
        {
            /// <summary>
            /// The new modifier hides Dictionary.Add rather than overriding it, since
            /// Dictionary.Add is not virtual. The first-wins rule therefore applies only to calls
            /// made through a MimeTypeMap reference, as in Fill. Used through a
            /// Dictionary&lt;string, string&gt; or IDictionary reference, the same object reaches
            /// the base Add, which throws on duplicates, and its indexer setter overwrites values
            /// so the last one wins.
            /// </summary>
            public new void Add(string key, string value)
            {
                // A repeated key is skipped silently, with no exception and no replacement, so the
                // first value stored stays.
                if (!ContainsKey(key))
                {
                    // Reached only for a key that is not yet present, so base.Add never receives a
                    // duplicate and cannot throw for that reason.
                    base.Add(key, value);
                }
            }
        }
    }
}
