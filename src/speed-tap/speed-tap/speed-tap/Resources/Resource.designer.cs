// What a Xamarin build generates from Resources/, kept by hand
namespace speed_tap
{
    public partial class Resource
    {
        public partial class Id
        {
            public const int button1 = 2131230720;
            public const int button2 = 2131230721;
            public const int textView1 = 2131230722;
            public const int textView2 = 2131230723;
            public const int textScore = 2131230724;
            public const int textHiScore = 2131230725;
        }

        public partial class Layout
        {
            public const int activity_game = 2130903040;
        }
    }
}
