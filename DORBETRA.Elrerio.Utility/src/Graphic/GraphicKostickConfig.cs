using System.Linq;

namespace DORBETRA.Elrerio.Utility.Graphic
{
    /// <summary>
    /// Input for the graphic. Call IsValid before use: CountPsi reads ValuesPerson.Length and
    /// throws while that array is still null.
    /// </summary>
    public class GraphicKostickConfig
    {
        /// <summary>
        /// Gets or sets the maximum value.
        /// </summary>
        /// <value>
        /// The maximum value.
        /// </value>
        public int MaxValue { get; set; } = 9;

        /// <summary>
        /// Gets or sets the minimum value.
        /// </summary>
        /// <value>
        /// The minimum value.
        /// </value>
        public int MinValue { get; set; } = 0;

        /// <summary>
        /// Gets or sets the strings psi.
        /// </summary>
        /// <value>
        /// The strings psi.
        /// </value>
        public string[] StringsVarPsi { get; set; }

        /// <summary>
        /// Gets or sets the strings psi description.
        /// </summary>
        /// <value>
        /// The strings psi description.
        /// </value>
        public string[] StringsVarPsiDesc { get; set; }

        /// <summary>
        /// Gets or sets the strings psi inverse.
        /// </summary>
        /// <value>
        /// The strings psi inverse.
        /// </value>
        public string[] StringsVarPsiInverse { get; set; }

        /// <summary>
        /// Gets or sets the strings psi family.
        /// </summary>
        /// <value>
        /// The strings psi family.
        /// </value>
        public string[] StringsVarPsiFamily { get; set; }

        /// <summary>
        /// Gets or sets the lenghts psi family.
        /// </summary>
        /// <value>
        /// The lenghts psi family.
        /// </value>
        public int[] LengthsVarPsiFamily { get; set; }

        /// <summary>
        /// Gets or sets the keys profile.
        /// </summary>
        /// <value>
        /// The keys profile.
        /// </value>
        public bool[] KeysProfile { get; set; }

        /// <summary>
        /// Gets or sets the values profile.
        /// </summary>
        /// <value>
        /// The values profile.
        /// </value>
        public int[] ValuesProfile { get; set; }

        /// <summary>
        /// Gets or sets the values person.
        /// </summary>
        /// <value>
        /// The values person.
        /// </value>
        public int[] ValuesPerson { get; set; }

        /// <summary>
        /// Gets or sets the label profile.
        /// </summary>
        /// <value>
        /// The label profile.
        /// </value>
        public string LabelProfile { get; set; }

        /// <summary>
        /// Gets or sets the label person.
        /// </summary>
        /// <value>
        /// The label person.
        /// </value>
        public string LabelPerson { get; set; }

        /// <summary>
        /// Gets the count psi.
        /// </summary>
        /// <value>
        /// The count psi.
        /// </value>
        public int CountPsi => this.ValuesPerson.Length;

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>
        ///   <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </returns>
        public bool IsValid(out string message)
        {
            // The message stays empty only when the result is true. Otherwise it holds the text of
            // the first failed check.
            message = string.Empty;
            // IsValid changes the instance: every null array becomes empty, so after the call
            // these properties are never null.
            if (this.StringsVarPsi == null) this.StringsVarPsi = new string[0];
            if (this.StringsVarPsiDesc == null) this.StringsVarPsiDesc = new string[0];
            // StringsVarPsiInverse is only defaulted here. Neither its length nor its elements are
            // checked below.
            if (this.StringsVarPsiInverse == null) this.StringsVarPsiInverse = new string[0];

            if (this.StringsVarPsiFamily == null) this.StringsVarPsiFamily = new string[0];
            if (this.LengthsVarPsiFamily == null) this.LengthsVarPsiFamily = new int[0];

            if (this.KeysProfile == null) this.KeysProfile = new bool[0];
            if (this.ValuesProfile == null) this.ValuesProfile = new int[0];
            if (this.ValuesPerson == null) this.ValuesPerson = new int[0];

            // ValuesPerson sets the expected length for all other per-variable arrays.
            var length = this.CountPsi;
            // Verify length and nulls
            if (length <= 0)
            {
                // Reached when ValuesPerson was null or empty.
                message = "Los arreglos no son validos o son nulos";
                return false;
            }

            // Verify arrays Psi
            if (length != this.StringsVarPsi.Length || length != this.StringsVarPsiDesc.Length
                || length != this.ValuesProfile.Length || this.ValuesProfile.Length != this.KeysProfile.Length)
            {
                // KeysProfile is compared with ValuesProfile rather than with length directly.
                // Because ValuesProfile must equal length, KeysProfile ends up bound to the same
                // count.
                message = "Hay un problema con los arreglos de Psi, confirme que son de la misma longitud";
                return false;
            }

            // Verify arrays PsiFamily
            if (this.StringsVarPsiFamily.Length != this.LengthsVarPsiFamily.Length ||
                this.LengthsVarPsiFamily.Sum() != length)
            {
                // Family lengths must sum to the variable count. For example, lengths {3, 4, 2}
                // need 9 variables and 3 family names.
                message = "Hay un problema con los arreglos de Familia Psi, confirme que son de la misma longitud y que coincida la sumatoria con el numero de variables a pintar";
                return false;
            }

            // Verify nulls
            if (this.StringsVarPsi.Any(f => f == null) || this.StringsVarPsiDesc.Any(f => f == null))
            {
                // Null checks run after the length checks, so a length mismatch is reported even
                // when nulls are also present.
                message = "Se encontraron valores nulos en arreglos de Psi, confirme que todos los elementos de los arreglo incluyan valor";
                return false;
            }

            // Verify nulls family
            if (this.StringsVarPsiFamily.Any(f => f == null))
            {
                message = "Se encontraron valores nulos en el arreglo de Familia Psi, confirme que todos los elementos del arreglo incluyan valor";
                return false;
            }

            // An empty family array passes only if its sum, 0, equals length. That cannot happen,
            // since length is positive here.
            return true;
        }
    }
}
