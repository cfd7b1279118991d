/*
 * Exposes an embedded Crystal Reports layout as a typed ReportClass so callers can load it and
 * reach its sections by name. The two resource-name properties tell the base engine which embedded
 * .rpt to load. The section properties read ReportDefinition.Sections by fixed position, so they
 * only line up while the layout keeps its seven sections in this order. Warning 1591 is turned off
 * so the public members need no XML doc comments.
 */
#pragma warning disable 1591

namespace CrystalReports.Reportes {
    
    
    /// <summary>
    /// Summary description for crInterpretacionesIPM_Saludables.
    /// </summary>
    public class crInterpretacionesIPM_Saludables : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        /// <summary>
        /// Does no setup of its own; loading the layout is left to the base class through the
        /// resource names below.
        /// </summary>
        public crInterpretacionesIPM_Saludables() {
        }
        
        /// <summary>
        /// The setter discards any value, so the short resource name stays fixed at the file name.
        /// </summary>
        public override string ResourceName {
            get {
                return "crInterpretacionesIPM_Saludables.rpt";
            }
            set {
                // do nothing
            }
        }

        /// <summary>
        /// Always reports true, and assignments are ignored, so the base class always sees the same
        /// value.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }

        /// <summary>
        /// Namespace plus file name; this has to match the manifest name of the embedded resource,
        /// or the report cannot be found when it is loaded.
        /// </summary>
        public override string FullResourceName { 
            get {
                return "CrystalReports.Reportes.crInterpretacionesIPM_Saludables.rpt";
            }
            set {
                // do nothing
            }
        }

        /// <summary>
        /// Gets the Section1 section.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                // Index 0 is the first section of the layout; every accessor here returns whatever
                // section sits at its position, not one looked up by name.
                return this.ReportDefinition.Sections[0];
            }
        }
        
        /// <summary>
        /// Gets the Section2 section.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        /// Gets the GroupHeaderSection1 section.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                // The group header is the third section, index 2, placed between the indexes read
                // by Section2 and Section3.
                return this.ReportDefinition.Sections[2];
            }
        }
        
        /// <summary>
        /// Gets the Section3 section.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Gets the GroupFooterSection1 section.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                // Index 4 follows Section3 at index 3, so adding or removing a section earlier in
                // the layout shifts every accessor after it.
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Gets the Section4 section.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        /// Gets the Section5 section.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                // Index 6 is the highest read, so the layout needs at least seven sections for
                // every accessor to succeed.
                return this.ReportDefinition.Sections[6];
            }
        }
    }
}
