/*
 * Holds a user registration or profile form with DataAnnotations attributes: UserName, Display and
 * Password are required, Email and Phone must match their formats, and Display attributes set the
 * label text.
 */
using System.ComponentModel.DataAnnotations;




namespace Partner.GarreLia.Models
{
    public class RegistrationModel
    {
        public int UserId { get; set; }
        public int UserTypeId { get; set; }
        public string UserType { get; set; }
        /// <summary>
        /// Required fails on null and, by default, on an empty or whitespace-only string, and then
        /// reports the given message.
        /// </summary>
        [Required(ErrorMessage = "UserName is required")]
        [Display(Name = "UserName")]
        public string UserName { get; set; }
        [Required(ErrorMessage = "Display Name is required")]

        public string Display { get; set; }
        [Display(Name = "Your Company Name")]
        public string CompanyName { get; set; }
        
        [Display(Name = "Your Website")]
        public string Website { get; set; }
        [Required(ErrorMessage = "Password is required")]
        [Display(Name = "Password")]
        public string Password { get; set; }
        public string ProgramPermission { get; set; }
        public int PublisherId { get; set; }
        /// <summary>
        /// EmailAddress treats null as valid, so a missing email still passes, and only a value
        /// that is present is checked.
        /// </summary>
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        public string Email { get; set; }
        /// <summary>
        /// Phone also accepts null and checks only a value that is present.
        /// </summary>
        [Phone(ErrorMessage="Please Enter a valid Phone Number")]
        public string Phone { get; set; }
        public string AssignedAM { get; set; }
   
        
        /// <summary>
        /// NewPassword and ConfirmPassword carry no Required or comparison attribute, so validation
        /// accepts them empty or unequal; both use the same Password label as Password.
        /// </summary>
        [Display(Name = "Password")]
        public string NewPassword { get; set; }
        [Display(Name = "Password")]
        public string ConfirmPassword { get; set; }


    }


}
