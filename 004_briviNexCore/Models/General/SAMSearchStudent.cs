using briviNex.Core.Models.Entities;

namespace briviNex.Core.Models.General
{
    /// <summary>
    /// SAM Search student model.
    /// </summary>
    public class SAMSearchStudent : BaseEntity
    {
        #region BaseEntity Override

        // Provides a unique for the entity type for use as a cache key
        public override string UniqueRef => GetType().Name + "-" + StudentId;

        #endregion

        /// <summary>
        /// The students title
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The students forename
        /// </summary>
        public string Forename { get; set; }

        /// <summary>
        /// <para>In the SAM API this is the student's preferred name.</para>
        /// <para>But we also show this on the profile, so we should pick whichever is set.</para>
        /// <para>Can be null.</para>
        /// </summary>
        public string Forename1 { get; set; }

        /// <summary>
        /// <para>In the SAM API this is the student's gender identity.</para>
        /// <para>But we want to show this on the profile, so we should pick whichever is set.</para>
        /// <para>Can be null.</para>
        /// </summary>
        public string Forename2 { get; set; }

        /// <summary>
        /// <para>In the SAM API this is the student's selected pronoun.</para>
        /// <para>But we want to show this on the profile, so we should pick whichever is set.</para>
        /// <para>Can be null.</para>
        /// </summary>
        public string Forename3 { get; set; }

        /// <summary>
        /// The students surname
        /// </summary>
        public string Surname { get; set; }
        
        /// <summary>
        /// The students date of birth: "dd/MM/yyyy"
        /// </summary>
        public string DateOfBirth { get; set; }

        /// <summary>
        /// The students identifier
        /// </summary>
        public string StudentId { get; set; }
        
        /// <summary>
        /// The students network Id
        /// </summary>
        public string NetworkId { get; set; }
        
        /// <summary>
        /// Link to the students photo for samples
        /// </summary>
        public string PhotoLocation { get; set; }
        
        /// <summary>
        /// The students course code
        /// </summary>
        public string MstCode { get; set; }
        
        /// <summary>
        /// The students home address email
        /// </summary>
        public string HomeAddressEmail { get; set; }
        
        /// <summary>
        /// The students institution email
        /// </summary>
        public string InstitutionEmail { get; set; }
        
        /// <summary>
        /// If the student gets double print credit
        /// </summary>
        public bool DoublePrintCredit { get; set; }
        
        /// <summary>
        /// The faculy of student rep status
        /// </summary>
        public object StudentRepFaculty { get; set; }
        
        /// <summary>
        /// The students home, EU or overseas status
        /// </summary>
        public string HomeOverseasFlag { get; set; }
        
        /// <summary>
        /// The students home address
        /// </summary>
        public string HomeAddress { get; set; }
        
        /// <summary>
        /// The students home phone number
        /// </summary>
        public string HomeTel { get; set; }
        
        /// <summary>
        /// The students alternitive home phone number
        /// </summary>
        public string HomeTel2 { get; set; }
        
        /// <summary>
        /// The students home address post code
        /// </summary>
        public string HomePostCode { get; set; }
        
        /// <summary>
        /// The students Gender
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        /// The name and surname joined returned
        /// </summary>
        public string DisplayName => Forename + " " + Surname;

        /// <summary>
        /// Built on every read by appending StudentId verbatim to a fixed address, so it follows
        /// later StudentId changes. A null StudentId gives the address with an empty id value,
        /// because concatenating null adds nothing.
        /// </summary>
        public string StudentImage => "https://sam.university.example/toolkit/studentimage?id=" + StudentId;
    }
}
