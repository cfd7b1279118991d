/*
 * Holds the data for one chart: parallel arrays of variable names, descriptions, inverse texts,
 * family names with their sizes, profile keys and values and person values, plus two labels and a
 * value scale. Callers fill the properties and then call IsValid. IsValid swaps every null array
 * for an empty one, so it must run before CountPsi is read. It also checks that the arrays line
 * up.
 */
using System.Linq;

namespace ZalviTor.Reportes
{
    public class GraphicKostickConfig
    {
        /// <summary>
        /// The scale defaults to 0 through 9. Neither setter compares MinValue with MaxValue.
        /// </summary>
        private int minValue = 0;
        public int MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }
        private int maxValue = 9;
        public int MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        string[] stringsVarPsi;
        string[] stringsVarPsiDesc;
        string[] stringsVarPsiInverse;
        string[] stringsVarPsiFamily;
        /// <summary>
        /// Holds the size of each family, at the same index as StringsVarPsiFamily. IsValid
        /// requires these sizes to sum to the variable count.
        /// </summary>
        int[] lengthsVarPsiFamily;
        bool[] keysProfile;

        int[] valuesProfile;
        int[] valuesPerson;

        string labelProfile;
        string labelPerson;

        public string[] StringsVarPsi { get => stringsVarPsi; set => stringsVarPsi = value; }
        public string[] StringsVarPsiDesc { get => stringsVarPsiDesc; set => stringsVarPsiDesc = value; }
        public string[] StringsVarPsiInverse { get => stringsVarPsiInverse; set => stringsVarPsiInverse = value; }
        public string[] StringsVarPsiFamily { get => stringsVarPsiFamily; set => stringsVarPsiFamily = value; }
        public int[] LengthsVarPsiFamily { get => lengthsVarPsiFamily; set => lengthsVarPsiFamily = value; }
        public bool[] KeysProfile { get => keysProfile; set => keysProfile = value; }
        public int[] ValuesProfile { get => valuesProfile; set => valuesProfile = value; }
        public int[] ValuesPerson { get => valuesPerson; set => valuesPerson = value; }
        public string LabelProfile { get => labelProfile; set => labelProfile = value; }
        public string LabelPerson { get => labelPerson; set => labelPerson = value; }

        public int CountPsi
        {
            // The variable count comes from ValuesPerson alone. Reading it while that array is
            // null throws a NullReferenceException.
            get { return ValuesPerson.Length; }
        }

        /// <summary>
        /// Changes the object: any null array is replaced with an empty one of its type. Returns
        /// true with an empty message, or false with a Spanish message naming the first failed
        /// check.
        /// </summary>
        public bool IsValid(out string message)
        {
            message = string.Empty;

            if (StringsVarPsi == null)
                StringsVarPsi = new string[0];

            if (StringsVarPsiDesc == null)
                StringsVarPsiDesc = new string[0];

            if (StringsVarPsiInverse == null)
                StringsVarPsiInverse = new string[0];

            if (StringsVarPsiFamily == null)
                StringsVarPsiFamily = new string[0];

            if (LengthsVarPsiFamily == null)
                LengthsVarPsiFamily = new int[0];
            if (KeysProfile == null)
                KeysProfile = new bool[0];
            if (ValuesProfile == null)
                ValuesProfile = new int[0];

            if (ValuesPerson == null)
                ValuesPerson = new int[0];

            // Read only after the null replacement, so an array left unset gives zero here.
            int countPsi = CountPsi;

            // Checks run from outer to inner. For example, five person values with families of
            // sizes {3, 2} pass the sum check, while sizes {3, 3} sum to six and fail it.
            if (countPsi > 0)
                if (countPsi == StringsVarPsi.Length && countPsi == StringsVarPsiDesc.Length && countPsi == ValuesProfile.Length && ValuesProfile.Length == KeysProfile.Length)
                    if (StringsVarPsiFamily.Length == LengthsVarPsiFamily.Length && LengthsVarPsiFamily.Sum() == countPsi)
                        if (!StringsVarPsi.Any(f => f == null) && !StringsVarPsiDesc.Any(f => f == null))
                            if (!StringsVarPsiFamily.Any(f => f == null))
                                return true;
                            else
                                message = "Se encontraron valores nulos en el arreglo de Familia Psi, confirme que todos los elementos del arreglo incluyan valor";
                        else
                            message = "Se encontraron valores nulos en arreglos de Psi, confirme que todos los elementos de los arreglo incluyan valor";
                    else
                        message = "Hay un problema con los arreglos de Familia Psi, confirme que son de la misma longitud y que coincida la sumatoria con el numero de variables a pintar";
                else
                    message = "Hay un problema con los arreglos de Psi, confirme que son de la misma longitud";
            else
                message = "Los arreglos no son validos o son nulos";

            // Every failing branch reaches this line after setting its message.
            return false;
        }
    }
}
