/*
 * Gathers one permission's placement details: a non-nullable PermissionId, nullable publisher,
 * page type, placement and category ids, URL and page strings, quality and logo theme numbers, and
 * program exclusion settings.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class GetSpecificPlacementDetails_Result
    {
        public int PermissionId { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<int> PageType { get; set; }
        public Nullable<int> PlacementId { get; set; }
        public string DefaultURL { get; set; }
        public string PiggyBack { get; set; }
        public string PageName { get; set; }
        public string FirstName { get; set; }
        public Nullable<int> Quality { get; set; }
        public Nullable<int> Logotheme { get; set; }
        public string ProgramExclude { get; set; }
        /// <summary>
        /// ProgramDisable is a nullable bool, so null, false and true are three distinct states.
        /// </summary>
        public Nullable<bool> ProgramDisable { get; set; }
        public Nullable<int> CategoryId { get; set; }
    }
}
