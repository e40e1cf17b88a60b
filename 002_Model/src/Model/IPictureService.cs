/*
 * A contract for uploading pictures: UploadPictures takes a list of files and returns a list of
 * strings.
 */
namespace eBay.SDK.Model
{
	public interface IPictureService
	{
		IStringCollection UploadPictures(IStringCollection fileList);
	}
}
