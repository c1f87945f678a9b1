using Android.Graphics;
using System.Net;
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Net;
using Java.IO;

namespace Calnevel.Helpers
{
	public class ImageDownloader
	{
		static WebClient webClient;

		// Download hinh anh
		public void downloadImage(string strUrl, string imgName)
		{
			DownloadManager mgr = (DownloadManager)Android.App.Application.Context.GetSystemService(Context.DownloadService);

			File direct = new File(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/Calnevel/");

			if (!direct.Exists())
				direct.Mkdirs();

			// Every download lands as Calnevel/<imgName>.jpg on external storage, whatever the
			// real format. For example, imgName "a1" gives .../Calnevel/a1.jpg.
			Android.Net.Uri destination = Android.Net.Uri.FromFile(new File(direct.AbsolutePath + "/" + imgName + ".jpg"));

			DownloadManager.Request request = new DownloadManager.Request(Android.Net.Uri.Parse(strUrl));

			request.SetDestinationUri(destination);
			// Enqueue returns at once and DownloadManager fetches in the background, so the file
			// may not exist yet when this method returns.
			mgr.Enqueue(request);
		}    

		//Lấy hình ảnh từ một URL
		//Truyền vào một URL, hàm này trả về một đối tượng Bitmap
		public Bitmap GetImageBitmapFromUrl(Android.Content.Context context, string url)
		{
			Bitmap imageBitmap = null;

			// Thực hiện 1, khoi tao doi tuong webclient

			using (var webClient = new WebClient())
			{

				// A blank or whitespace-only URL returns the bundled noimage drawable without
				// touching the network.
				if (url.Trim().Length == 0)
				{
					imageBitmap = BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.noimage);
					return imageBitmap;
				}
				else
				{
					// DownloadData blocks until the whole body arrives. Any failure, and an empty
					// body, leaves imageBitmap null.
					try
					{
						// download du lieu hinh anh, download thanh cong

						var imageBytes = webClient.DownloadData(url);
						if (imageBytes != null && imageBytes.Length > 0)
						{
							imageBitmap = Android.Graphics.BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);

						}
					} catch (Exception) {
						System.Console.WriteLine ("Can not download image");
					}
				}

			}
			//return load image lên screen
			return imageBitmap;
		}

	}


}
