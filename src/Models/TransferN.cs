using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace MvcApplication4.Models
{
    /// <summary>
    /// A transfer news item. Its Id doubles as a slot number.
    /// </summary>
    public class TransferN
    {
        /// <summary>
        /// Validation accepts only Ids from 1 to 9, so at most nine items can pass.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Range(1, 9)]
        [Required(ErrorMessage = "Enter Id")]
        public int Id { get; set; }//rowId file
        [Required(ErrorMessage = "Enter date")]
        public string date { get; set; }//date transafer news attribute
        [Required(ErrorMessage = "Enter News")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string news { get; set; }//news transafer news attribute
        [Required(ErrorMessage = "Enter Details")]
        public string detail { get; set; }//Details of transafer news attribute
    }
}
