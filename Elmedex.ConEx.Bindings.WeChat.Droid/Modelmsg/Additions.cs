using Android.Graphics;
using Android.OS;
using Com.Tencent.MM.Opensdk.Modelmsg;
using Com.Tencent.MM.Opensdk.Openapi;

namespace Com.Tencent.MM.Opensdk.Modelmsg
{
    public partial class WXTextObject : WXMediaMessage.IMediaObject
    {
    }

    public partial class WXImageObject : WXMediaMessage.IMediaObject
    {
    }

    public partial class WXMusicObject : WXMediaMessage.IMediaObject
    {
    }

    public partial class WXVideoObject : WXMediaMessage.IMediaObject
    {
    }

    public partial class WXWebpageObject : WXMediaMessage.IMediaObject
    {
    }

    public partial class WXMiniProgramObject : WXMediaMessage.IMediaObject
    {
    }

    public partial class WXGameVideoFileObject : WXMediaMessage.IMediaObject
    {
    }

    public partial class WXFileObject : WXMediaMessage.IMediaObject
    {
    }

    public partial class WXAppExtendObject : WXMediaMessage.IMediaObject
    {
    }

    public partial class WXEmojiObject : WXMediaMessage.IMediaObject
    {
    }
}
