/*
 * Represents one folder in a tree: its id, parent id, depth, name, two people counts, owner and
 * default flags, and its child folders in Folders. Level is a byte, so depth ranges from 0 to 255,
 * and Name is limited to 150 characters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.ViewModels
{
    public class VM_Folder
    {
        public int Id { get; set; }
        public int FatherId { get; set; }
        public byte Level { get; set; }
        public int PeopleThis { get; set; }
        public int PeopleAll { get; set; }

        [StringLength(150)]
        public String Name { get; set; }
        public String Error { get; set; }

        /// <summary>
        /// Children of the same type, so the tree nests to any depth; the property is null until
        /// filled.
        /// </summary>
        public virtual IEnumerable<VM_Folder> Folders { get; set; }
        public bool Default { get; set; }
        public bool Owner { get; set; }
    }
}
