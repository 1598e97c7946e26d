// Stand-in for the CalendaRock calendar control, which no package serves. WinForms' own
// MonthCalendar does the real work: showing a month, picking a day, MinDate, MaxDate,
// FirstDayOfWeek and focus. The style groups below only hold the values that the designer
// gives them; the stand-in draws none of them.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace CalendaRock
{
	public enum HeaderAlign { Left, Center }

	public enum GradientStyle { None }

	public enum EStyle { Transparent, Solid }

	public enum DateFormat { Long }

	public enum ExtendedSelection { Shift }

	public enum MonthImagePosition { Top }

	public enum SelectionMode { One }

	public enum ViewMode { Days }

	public enum WeekNumberAlign { Center }

	public class Calendar : MonthCalendar
	{
		public Calendar()
		{
			// Mono's MonthCalendar leaves the day grid empty at its default 8.25 pt; at 8 pt it draws it.
			Font = new Font(Font.FontFamily, 8f);
		}

		/// <summary>
		/// The picked day. A date outside MinDate and MaxDate, such as the designer's
		/// DateTime(0), leaves the selection as it is.
		/// </summary>
		public DateTime SelectedDate
		{
			get { return SelectionStart; }
			set
			{
				if (value >= MinDate && value <= MaxDate)
				{
					SetDate(value);
				}
			}
		}

		/// <summary>
		/// The first day that can be picked. Mono's MonthCalendar refuses a MinDate after the
		/// picked day, so the selection moves to it first.
		/// </summary>
		public new DateTime MinDate
		{
			get { return base.MinDate; }
			set
			{
				if (SelectionStart < value.Date)
				{
					SetDate(value.Date);
				}

				base.MinDate = value.Date;
			}
		}

		public CultureInfo Culture { get; set; }

		public BorderSettings Border { get; } = new BorderSettings();
		public bool CanSelectTrailingDates { get; set; }
		public FooterStyle Footer { get; } = new FooterStyle();
		public HeaderStyle Header { get; } = new HeaderStyle();
		public ImageList ImageList { get; set; }
		public KeyboardSettings Keyboard { get; } = new KeyboardSettings();
		public MonthDaysStyle MonthDays { get; } = new MonthDaysStyle();
		public MonthImageSettings MonthImages { get; } = new MonthImageSettings();
		public bool OnlyMonthMode { get; set; }
		public SelectionMode SelectionMode { get; set; }
		public ViewMode StartWithZoom { get; set; }
		public WeekDaysStyle WeekDays { get; } = new WeekDaysStyle();
		public WeeknumbersStyle Weeknumbers { get; } = new WeeknumbersStyle();
	}

	public class BorderSettings
	{
		public Color BorderColor { get; set; }
		public object Parent { get; set; }
		public int Transparency { get; set; }
		public bool Visible { get; set; }
	}

	public class BackgroundStyle
	{
		public Color EndColor { get; set; }
		public GradientStyle Gradient { get; set; }
		public object Parent { get; set; }
		public Color StartColor { get; set; }
		public EStyle Style { get; set; }
		public int TransparencyEndColor { get; set; }
		public int TransparencyStartColor { get; set; }
	}

	public class PaddingValues
	{
		public int Horizontal { get; set; }
		public int Vertical { get; set; }
	}

	public class ElementStyle
	{
		public BackgroundStyle Background { get; } = new BackgroundStyle();
		public BorderSettings Border { get; } = new BorderSettings();
		public Font Font { get; set; }
		public Color ForeColor { get; set; }
	}

	public class TextElementStyle : ElementStyle
	{
		public int TextTransparency { get; set; }
		public bool Visible { get; set; }
	}

	public class FooterStyle : TextElementStyle
	{
		public HeaderAlign Align { get; set; }
		public DateFormat DateFormat { get; set; }
		public Padding Padding { get; set; }
		public string Text { get; set; }
	}

	public class HeaderStyle : TextElementStyle
	{
		public HeaderAlign Align { get; set; }
		public Color HoverColor { get; set; }
		public PaddingValues Padding { get; } = new PaddingValues();
		public bool ShowNav { get; set; }
	}

	public class WeekDaysStyle : TextElementStyle
	{
		public HeaderAlign Align { get; set; }
	}

	public class WeeknumbersStyle : TextElementStyle
	{
		public WeekNumberAlign Align { get; set; }
		public int Padding { get; set; }
	}

	public class MonthDaysStyle : ElementStyle
	{
		public ContentAlignment Align { get; set; }
		public PaddingValues DaysPadding { get; } = new PaddingValues();
		public ElementStyle HoverStyle { get; } = new ElementStyle();
		public bool MarkHover { get; set; }
		public bool MarkSaturday { get; set; }
		public bool MarkSelectedDay { get; set; }
		public bool MarkSunday { get; set; }
		public bool MarkToday { get; set; }
		public Padding Padding { get; set; }
		public Color SaturdayColor { get; set; }
		public ElementStyle SelectedDay { get; } = new ElementStyle();
		public bool ShowTrailingDays { get; set; }
		public Color SundayColor { get; set; }
		public int TextTransparency { get; set; }
		public Color TodayColor { get; set; }
		public ElementStyle TrailingDays { get; } = new ElementStyle();
	}

	public class KeyboardSettings
	{
		public bool AllowKeyboardSteering { get; set; }
		public Keys Down { get; set; }
		public Keys GoToday { get; set; }
		public Keys Left { get; set; }
		public ExtendedSelection MultipleSelection { get; set; }
		public Keys NavNext { get; set; }
		public Keys NavPrev { get; set; }
		public Keys NextMonth { get; set; }
		public Keys NextYear { get; set; }
		public Keys PrevMonth { get; set; }
		public Keys PrevYear { get; set; }
		public Keys Right { get; set; }
		public Keys Select { get; set; }
		public Keys Up { get; set; }
		public Keys Zoomin { get; set; }
		public Keys ZoomOut { get; set; }
	}

	public class MonthImageSettings
	{
		public Image JanuaryImage { get; set; }
		public Image FebruaryImage { get; set; }
		public Image MarchImage { get; set; }
		public Image AprilImage { get; set; }
		public Image MayImage { get; set; }
		public Image JuneImage { get; set; }
		public Image JulyImage { get; set; }
		public Image AugustImage { get; set; }
		public Image SeptemberImage { get; set; }
		public Image OctoberImage { get; set; }
		public Image NovemberImage { get; set; }
		public Image DecemberImage { get; set; }
		public MonthImagePosition ImagePosition { get; set; }
		public int ImagesHeight { get; set; }
		public bool UseImages { get; set; }
	}
}
