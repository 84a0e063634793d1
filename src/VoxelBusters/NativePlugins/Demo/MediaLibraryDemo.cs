/*
 * Inspector fields for a media library demo: a texture for the image section and, for video, a
 * direct file link, a YouTube video ID and an embed HTML string.
 */
using UnityEngine;
using VoxelBusters.Utility;

namespace VoxelBusters.NativePlugins.Demo
{
	public class MediaLibraryDemo : NPDisabledFeatureDemo
	{
		#region Fields
		[Header("Image Section")]
		[SerializeField]
		private Texture2D									m_texture;
		[Header("Video Section")]
		[Tooltip("This needs to be direct link to the video file. ex: http://www.google.com/video.mp4")]
		[SerializeField]
		private string										m_videoURL;
		[SerializeField]
		private string										m_youtubeVideoID;
		[SerializeField]
		private string										m_embedHTMLString;
		#endregion
	}
}
