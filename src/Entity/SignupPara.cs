/*
 * Carries one sign-up's id card, customer, order, contract type and interview date, plus store and
 * recruiter attribution in BelongRecruiter. Result wraps a list of these with an integer code and
 * a message.
 */
using RALNOZA.Base.Client;
using RALNOZA.Store.Model.Entity;
using RALNOZA.Utils;
using RALNOZA.Utils.Model;
using System;
using System.ComponentModel.DataAnnotations;

namespace RALNOZA.Store.Model.Entity
{
    public class SignupPara : IIdCard, IProviders
    {
        public string IdCardNo { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Null when Card is null; otherwise the card's Gender as text.
        /// </summary>
        public string Sex => Card?.Gender.ToString();

        public Guid CustomerId { get; set; }
        public string CustomerName { get; set; }

        public ContractType ContractType { get; set; }
        public Guid OrderId { get; set; }

        public DateTime InterviewDate { get; set; }

        public BelongRecruiter BelongRecruiter { get; set; }

        public Guid SignUpid { get; set; }

        public bool IsOptional { get; set; }

        /// <summary>
        /// Card is assigned directly rather than derived, so Sex follows whichever card is set.
        /// </summary>
        public IdCard? Card { get; set; }
        public Guid ProvidersId { get; set; }
    }

    public class BelongRecruiter
    {
        /// <summary>
        /// Leaves every member at its default, so Status is false and the names are null until set.
        /// </summary>
        public BelongRecruiter()
        {
        }

        /// <summary>
        /// Fills only the three names; Status stays false.
        /// </summary>
        public BelongRecruiter(string storeName, string recruiterName, string customerName)
        {
            StoreName = storeName;
            RecruiterName = recruiterName;
            CustomerName = customerName;
        }

        public bool Status { get; set; }
        public string StoreName { get; set; }
        public string RecruiterName { get; set; }
        public string CustomerName { get; set; }
    }

    public class Result
    {
        public int Code { get; set; }
        public System.Collections.Generic.List<SignupPara> Data { get; set; }
        public string Msg { get; set; }
    }
}
