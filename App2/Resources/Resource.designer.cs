[assembly: Android.Runtime.ResourceDesignerAttribute ("App2.Resource", IsApplication = true)]

namespace App2
{
	public partial class Resource
	{
		public partial class Array
		{
			public const int Attitudepic = 0x7f010000;
			public const int Romanticpics = 0x7f010001;
			public const int sadpics = 0x7f010002;
			public const int Ghazalpics = 0x7f010003;
			public const int Inspirationpics = 0x7f010004;
			public const int Attitude = 0x7f010005;
			public const int Romantic = 0x7f010006;
			public const int Sad = 0x7f010007;
			public const int Ghazal = 0x7f010008;
			public const int Inspirational = 0x7f010009;
		}

		public partial class Drawable
		{
			public const int attitude_1 = 0x7f020000;
			public const int attitude_2 = 0x7f020001;
			public const int attitude_3 = 0x7f020002;
			public const int romantic_1 = 0x7f020003;
			public const int romantic_2 = 0x7f020004;
			public const int romantic_3 = 0x7f020005;
			public const int sad_1 = 0x7f020006;
			public const int sad_2 = 0x7f020007;
			public const int sad_3 = 0x7f020008;
			public const int ghazal_1 = 0x7f020009;
			public const int ghazal_2 = 0x7f02000a;
			public const int ghazal_3 = 0x7f02000b;
			public const int inspiration_1 = 0x7f02000c;
			public const int inspiration_2 = 0x7f02000d;
			public const int inspiration_3 = 0x7f02000e;
		}

		public partial class Id
		{
			public const int toolbar = 0x7f030000;
			public const int drawer_layout = 0x7f030001;
			public const int nav_view = 0x7f030002;
			public const int recycler_view2 = 0x7f030003;
			public const int card_view_Romantic = 0x7f030004;
			public const int card_view_R2 = 0x7f030005;
			public const int card_view_Attitude = 0x7f030006;
			public const int card_view_Some = 0x7f030007;
			public const int card_view_F = 0x7f030008;
			public const int imageView2 = 0x7f030009;
			public const int txtMovieName = 0x7f03000a;
			public const int txtType = 0x7f03000b;
			public const int imageView1 = 0x7f03000c;
			public const int textView1 = 0x7f03000d;
			public const int bottom_menu = 0x7f03000e;
			public const int action_exit = 0x7f03000f;
			public const int banner_container = 0x7f030010;
		}

		public partial class Layout
		{
			public const int activity_main = 0x7f040000;
			public const int activity_main2 = 0x7f040001;
			public const int activity_main3 = 0x7f040002;
			public const int card_view = 0x7f040003;
		}

		public partial class Menu
		{
			public const int action_image = 0x7f050000;
			public const int activity_main_drawer = 0x7f050001;
			public const int menu_image = 0x7f050002;
			public const int menu_main = 0x7f050003;
		}

		public partial class String
		{
			public const int app_name = 0x7f060000;
			public const int navigation_drawer_close = 0x7f060001;
			public const int navigation_drawer_open = 0x7f060002;
		}
	}
}
