/*
 * Describes one seal by ID, name, type and Base64 image text.
 */
namespace QuataNo.Models.Entity
{
    public class SealDataModel
    {
        public string SealID{get;set;}
		public string SealName{get;set;}
		public string SealImgBase64{get;set;}
		public string SealType{get;set;}
    }
}
