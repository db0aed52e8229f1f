// Stand-in for the VK plug-in (com.playGenesis.VkUnityPlugin): VKShare posts to the local account's wall,
// which is accepted and reported done as {"response": {"post_id": n}}.
using System;
using System.Collections.Generic;

namespace com.playGenesis.VkUnityPlugin
{
	public enum ImageType
	{
		Jpeg
	}

	public class ShareImage
	{
		public byte[] data;
		public string imageName;
		public ImageType imagetype;
	}

	public class VKShare
	{
		static int postCount;

		readonly Action<VKRequest> onFinish;

		public VKShare(Action<VKRequest> onFinish, string message, List<ShareImage> attachments, string link, long owner_id)
		{
			this.onFinish = onFinish;
		}

		public void Share()
		{
			var request = new VKRequest() { url = "wall.post" };
			request.response = VkApi.ToJson(new Dictionary<string, object>() { { "post_id", ++postCount } });
			if (onFinish != null)
				onFinish(request);
		}
	}
}
