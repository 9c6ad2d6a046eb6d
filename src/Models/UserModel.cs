/*
 * Holds a user's account data for forms: id and type, names, passwords, currency and program
 * permission, campaign-type flags, and contact details. Its data annotations are checked by model
 * validation.
 */
using System.ComponentModel.DataAnnotations;

namespace Partner.GarreLia.Models
{
    public class UserModel
    {
        public int UserId { get; set; }
        public int UserTypeId { get; set; }
        public string UserType { get; set; }
        [Required(ErrorMessage = "UserName is required")]
        [Display(Name = "UserName")]
        public string UserName { get; set; }
        [Required(ErrorMessage = "Display Name is required")]
        public string Display { get; set; }
        [Display(Name = "Password")]
        public string Password { get; set; }
        public string Currency { get; set; }
        public string ProgramPermission { get; set; }
        /// <summary>
        /// These nullable flags hold three states: true, false, or not set.
        /// </summary>
        public bool? Retargeting { get; set; }
        public bool? Prospecting { get; set; }
        public bool? BrandDisplay { get; set; }
        public bool? Branding { get; set; }
        public bool? Pop { get; set; }
        /// <summary>
        /// UserName and Display are the only Required properties. The EmailAddress and Phone checks
        /// accept null, so Email and Phone can be left empty.
        /// </summary>
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        public string Email { get; set; }
        [Phone(ErrorMessage = "Please Enter a valid Phone Number")]
        public string Phone { get; set; }
        /// <summary>
        /// Password, NewPassword and ConfirmPassword all share the display label "Password".
        /// </summary>
        [Display(Name = "Password")]
        public string NewPassword { get; set; }
        [Display(Name = "Password")]
        public string ConfirmPassword { get; set; }
    }
}
