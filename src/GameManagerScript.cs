/*
 * Runs the word-puzzle scene. It has a chapter map of level buttons and a board where letters from
 * a wheel are joined to uncover hidden words, plus hints, an extra-word reward bar, coins, sound,
 * rewarded videos and purchases. Start loads coins and the sound setting, then inMp builds the map
 * for the furthest unlocked chapter. Choosing a level calls inBrd, which cuts that level's words
 * out of the chapter strings (creatData), restores saved progress (load) and builds the wheel and
 * answer tiles (creatNewObject). Typed letters collect in UpdateTxt and are judged by checkValid,
 * and chkWn unlocks the next level once every word is found. Progress, coins and the tutorial step
 * live in PlayerPrefs under fixed keys, the int field state gates which input is accepted, and
 * FixedUpdate drives the flag and chapter-scroll motion that creatObjectBtLv sets up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Text;
using Fa = System.Collections.Fa;

using TapsellSDK;

using BazaarPlugin;

public class GameManagerScript : MonoBehaviour
{
	/// <summary>
	/// Per-step flag velocity, set in creatObjectBtLv and moveTest and applied in updatFlgMve.
	/// </summary>
	private float fspeedX;
	private float fspeedY;
	/// <summary>
	/// Vertical speed of both button holders and their lines during a chapter scroll.
	/// </summary>
	private float lineSpeed;
	/// <summary>
	/// Mode code read by the input handlers: 0 for free play or the map, 1 when enterShop runs or a
	/// level is won, 2 while a rewarded video is pending, 7 when the extra-word reward dialog
	/// opens, 10 during a tutorial prompt or the exit dialog, and 20 once a chapter scroll is
	/// allowed. Escape, hlpOne and startRndMve act only in state 0 unless a tutorial step allows
	/// them.
	/// </summary>
	private int state;
	/// <summary>
	/// 0 means sound is on; PlaySound and PlaySoundVolume play nothing while it is 1.
	/// </summary>
	private int sound;

	private bool isInMap;

	/// <summary>
	/// Internal coin total, overwritten by load0. Price checks compare this internal value, so the
	/// coins &gt;= 55 test in the single-letter hints means at least 45 shown coins.
	/// </summary>
	private int coins = 110;
	private int shownCoins;

	public Button Lvbtn;
	public GameObject LvbtnObj;
	[SerializeField] private UnityEngine.UI.Text wrdText;

	private TextMesh Mkh;

	//M_main Vars
	public string shuflekalame;
	//kalameha(ans) string
	string fasl1 = "0شغل،شل+0 1پیر،پر+1 2صلح،حل+ح2 3باد،ادب+3 4کاخ،خاک+4";
	/// <summary>
	/// Each faslN string lists one chapter's levels. An entry is the level index, words joined by
	/// the Arabic comma, a plus sign, an optional single challenge letter, then the index again.
	/// creatData cuts one entry out by its index, and the entry's first word supplies the wheel
	/// letters.
	/// </summary>
	string fasl2 = "0ورق،رو،قو+0 1برگ،گبر،رگ+1 2خرس،سرخ،خر،سر،رخ،رس+ر2 3میخ،خم،یخ+3 4مکر،کمر،رک+4";
	string fasl3 = "0چکمه،مکه+0 1کثیف،کیف+1 2سرعت،ترس+2 3پلیس،پیل،سیل+3 4جهان،اهن+4 5برنج،رنج،برج،جبر+5 6مرکب،برم،بکر+ب6 7قاتل،تقلا+7 8عینک،نیک،کین+8 9تمشک،مشت،شکم،مشک+9";
	string fasl4 = "0پلنگ،لگن،لنگ+0 1نشاط،شان،شنا+1 2سواد،سودا،سود،داس+2 3ماست،تماس،اسم،تاس،مست+3 4بلوط،لبو،طول+4 5ترمز،رمز،متر+5 6خفاش،شاخ،شفا،فاش+6 7اختر،خار،رخت،تار+7 8متکا،ماکت،مات،کام،کما+8 9جنگل،جنگ،گنج،لجن،لنج+ج9 10غزال،زغال،غاز،زاغ+10  11همسر،سرمه،رسم،رمه،سهم،مهر+11 12پرده،پدر،پره،هدر،رده+12 13خروس،خسرو،رسوخ،سرو+13 14صورت،صوت،تصور،تور+14";
	string fasl5 = "0البوم،بالا،بوم،بلا+0 1معجزه،جمعه،جمع،عجز،مزه،عمه+1 2جانور،نوار،جارو،روان،وان،جان،نور+2 3تابلو،تاول،وال،تاب،ولت+3 4اسیاب،اسیب،اسیا،ابی،اسب،سیب+4 5مانتو،تومان،توان،وانت،تمنا،امت،ناو+5 6لطیف،لطف،طیف،طفل+6 7باغچه،چاه،باغ،بچه+7 8جریان،انجیر،جاری،نجار،ناجی،ارنج،رایج+8 9فقیر،رفیق،فرق،قیف+9 10سلطان،اطلس،سالن،طلا،سطل،طاس،نسل+10  11گودال،الگو،گود،گول،گاو،گلو،لگد+11 12تجارت،تاجر،جرات،اجرت،تاج،اجر+12 13پارچه،پارچ،چاره،پاچه+چ13 14نوازش،زانو،وزش،ناز،شنا+14  15پرواز،ارزو،پارو،پور،زور،روز+15  16یخچال،خالی،خیال،چای،خال،ایل+16  17خرداد،رخداد،خرد،داد،خدا،درد+17  18تبخیر،تخریب،خبر،تبر،بخت،رخت،خیر+18  19چنگال،چنگ،انگل،چال+19";
	string fasl6 = "0خوشکل،کلوخ،کشو،شکل+0 1شیراز،شیار،ارزش،شیر،ریش+1 2اسکلت،کسالت،ساکت،کلاس،اتل،کال،لاک+2 3پاشنه،شانه،پناه،شاه،پشه،پهن+3 4زیتون،زینت،ونیز،یوز،نیت،تیز،وزن+4 5چالاک،کلاچ،کالا،کچل،چاک+5 6عقرب،عرق،برق،عقب+6 7شماره،ارشه،ماشه،اهرم،مار،شما،شرم+7 8روحیه،حوری،ریه،روح،وحی+8 9کارون،راکون،کنار،نوکر،نکو،نوک+9 10کوتاه،کاهو،اهو،کوه،هوا+10  11جلاد،جدال،جلد،اجل،جدا،جلا،جدل+11 12بستنی،بیست،تنیس،نسبت،سنت،بست،نسب+12 13عطارد،عطار،عطر،رعد،عطا،عار،دعا+ع13 14عشایر،شعار،شاعر،عرش،ارش،رای+14  15تفاوت،وفات،فتوا،فوت،افت،تفت،توت+15  16اسلحه،ساحل،حال،سال+16  17بازار،ابزار،ابراز،ازار،بارز،زار،راز،باز+17  18قبیله،قبله،قلیه،لیقه،لبه،قلب،لقب+18  19ییلاق،قالی،لایق،یال+19";
	string fasl7 = "0لوبیا،ویلا،الو،بیل+0 1شکلات،تلاش،شال،کلت،اشک،الک،تشک+1 2طالبی،طالب،باطل،طبل،طلب+2 3تهران،ترانه،تنها،نهار،هنر،رهن،نهر+3 4مسواک،واکس،ماسک،سکو،ساک+4 5نیمرو،نیرو،مینو،منور،نمور،نمو،نرم+5 6هرگز،گره،گرز،رگه+6 7گیلان،یگان،لیگ،نیل+7 8تاریک،کتیرا،کارت،کتری،راکت،یکتا،کار+8 9نقاله،ناقل،ناله،لانه،نهال،نقل+9 10کابوس،کوبا،کاسب،بوکس،سبو،کسب،سبک+10  11نگاه،گناه،اهنگ،هاگ،هنگ،انگ+11 12ازمون،نماز،زمان،وام،نما+12 13پرویز،پیروز،پریز،زیپ،پرز+پ13 14علاقه،عاقل،قلعه،عقل،قله،قلع،اهل+14  15شخصیت،تشخیص،شخص،شصت،شیخ+15  16فرمان،رمان،فرم،فنر،ناف،فنا،نفر+16  17باروت،ربات،ابرو،باور،ترب،تبر،اتو،وبا+17  18یاقوت،تقوا،قوت،قوا،وقت،قوی+18  19سیگار،گاری،ریگ،ارگ+19";
	string fasl8 = "0اواره،اهورا،اوا،راه،رها،اره+0 1سینما،سیمان،یاسمن،نسیم،میان،مینا،مسن،سیم+1 2زندگی،زنگ،زین،دین،دیگ،یزد+2 3جوراب،جواب،رواج،واجب،باج،وجب+3 4زباله،زابل،ابله،بها،زبل،ازل،زال+4 5طوفان،طواف،نوا،وطن+5 6قلاب،قالب،بقال،قابل،قبل+6 7خرگوش،خروش،گوش،خوش،گور،شوخ+7 8دیوار،رادیو،دارو،داور،اردو،یاور،رویا،راوی+8 9تمساح،مساحت،حاتم،حتما،سمت،مسح+9 10شلوار،لواش،شورا،واشر،روال،شولا،اول،شور+10  11کفاش،شکاف،کاشف،فاش،کفش،شفا+11 12جراحت،راحت،جراح،حاجت،حراج،حجت+12 13بارکد،رکاب،کارد،اردک،کبد،کدر+ک13 14ابلیس،سیلاب،لباس،سبیل،سبا،یاس+14  15موتور،تومور،تورم،مترو،مروت،ترم+15  16پوشاک،کاوش،شوکا،کوشا،پاک،کاش+16  17ترجمه،هجرت،مهتر،ترمه،هجر،جهت،جرم،همت+17  18بشقاب،شباب،قاب،بقا،قبا+18  19خرطوم،مخروط،خطر،ورم،مور+19";
	string fasl9 = "0کرمان،کمان،مکان،رکن،ارم،امن،کرم،نمک+0 1اهرام،ماهر،ارام،امار،مهار،ماه،هما+1 2بدرقه،برده،قبر،قهر+2 3حلزون،نزول،حزن،لوح،لحن،لنز،زحل،نوح+3 4عروسک،عروس،رکوع،سور،کور،عکس،وسع+4 5ریحان،حیران،حیا،ریا،حنا،یار+5 6چاقو،قاچ،قوچ،چاق+6 7تاریخ،خیرات،تاخیر،خیار،اخرت،اخیر،خیر،اخر+7 8جوانه،هاون،جوان،نجوا،نوه+8 9مرداب،مربا،مادر،مدار،مبدا،مرد،دار+9 10سنجاب،جناب،جناس،نساج،بنا،جنس،سنج+10  11دلمه،همدل،دهل،مدل،مهد+11 12ترازو،وزارت،تراز،وتر،ارز+12 13پاریس،پارس،پاس،پسر،سپر+پ13 14چرتکه،چتر،ترک،چرک،چکه،چرت،کره،تکه+14  15پیاله،پیله،پایه،لپه،ایه،پله+15  16ابرنگ،انبر،بانگ،گران،نگار،ابر،رنگ،ران+16  17فانوس،افسون،سونا،سنا،انس،فنس،نفس+17  18گونیا،گونی،واگن،یوگا،گویا،نای،یون،گوی+18  19اسفند،فساد،دفن،سند+19";
	string fasl10 = "0شیپور،رویش،یورش،پیرو،پویش،پرش+0 1الماس،اسلام،امسال،سلام،سالم،املا،لمس،مال+1 2نمایش،ماشین،منشی،منشا،یشم،منش+2 3دایره،دهیار،دریا،دایه،هادی،ایده،دره،دیه+3 4مشهور،شوره،شوهر،رشوه،وهم،هرم،هوش+4 5همدان،دامنه،دهان،دانه،ماده،نامه،ادم+5 6پرچین،پنچر،پیچ،پنیر،چین+6 7جالیز،اجیل،جایز،لزج،لیز+7 8اورست،روستا،راست،سوار،رسوا،تراس،سوت،راس+8 9دوران،اروند،نادر،درون،اردن،وارد،درنا،اوند+9 10پوتین،تیوپ،پیت،تیپ،توپ،پتو+10  11کلمه،ملکه،ملک،لکه،کلم،کله+11 12شاپرک،شکار،پارک،شاکر،شکر،شرک،پکر+12 13تبلیغ،غیبت،بغل،تیغ،لغت+غ13 14خزانه،خازن،خانه،خزان،خزه،خان+14  15صندوق،قصد،صدق،نقص،قند،نقد+15  16ترکیب،کبریت،تبریک،تکبیر،کبیر،برکت،تکبر،تیک+16  17یرقان،قناری،قران،یراق،قرن،قیر+17  18خاموش،خام،خشم،شخم،موش،اخم،شوم+18  19ساطور،ارسطو،وسط،سطر،طوس+19";
	string fasl11 = "0تربچه،بهتر،رتبه،بته،چرب،تره+0 1اکسیر،سیرک،اسکی،ساری،اسیر،کرسی،ارسی،سیر+1 2خشنود،نخود،خشن،خون،دوش،خود+2 3درمان،دامن،نادم،نماد،مدرن،دما،نمد،دام+3 4سکونت،ستون،سکوت،کسوت،کوسن،سکون+4 5فرزند،زرد،درز،فرد،فرز،زند،رند+5 6گیلاس،گیس،گسل،لیس+6 7مهتاب،تابه،تباه،ابهت،همتا،بهت،اتم،مته+7 8وراثت،ثروت،وارث،ارث،اثر+8 9شاگرد،گردش،شگرد،گشاد،شاد،گدا،گرد،رشد+9 10منقار،مقارن،قمار،رقم،رمق،قمر،مقر+10  11کرگدن،گردن،درنگ،کنگر،کندر،گند،کند،درک+11 12چکاوک،کوچک،کوچ،چاک،کوک+12 13تصادف،صدف،صفا،صاف،صفت،صدا+ص13 14غربال،غبار،بالغ،غالب،لاغر،غرب،اغل+14  15سرباز،بازرس،سراب،سرب،سبز،ساز،زبر+15  16روباه،بهار،هار،بور،بار،بره+16  17ترفند،دفتر،نفرت،تنفر،تندر،نفت،تند،ترد+17  18ادویه،هویدا،یهود،یاوه،یاد،هود+18  19نیرنگ،نگین،رینگ،ننگ+19";
	string fasl12 = "0انگشتر،انگشت،نگارش،گرانش،ناشر،تراش،ارتش،تشت،ترش+0 1پهلوان،نهال،پهلو،پناه،پونه،پول،پلو+1 2شمعدان،دشنام،دشمن،معاش،مانع،عمان،معدن+2 3چیستان،استین،چیتا،تنیس،انیس،اتی،سنا،انس+3 4مقایسه،مقیاس،سماق،قیاس،ساقی،قیام،سایه،سهام+4 5سرزمین،زمین،نسیم،مسیر،زرین،مسری،سمن،میز،مرز+5 6انقراض،ارض،انقضا،قضا،قرض+6 7تپانچه،پانچ،تنها،چانه،پاچه،تپه،چاپ+7 8فیروزه،رفوزه،وزیر،فوری،ویفر،زیور،فریز،فیوز+8 9اتمسفر،مسافرت،سفارت،مسافت،مسافر،فارس،افسر،رستم،سفت+9 10جوشکار،جاروکش،شکار،روکش،کاوش،کشو،جوش،جوک+10  11کلافه،هلاک،کافه،کلاه،فلکه،کاهل،کفه،فلک+11 12پیشرفت،شیفت،ترشی،شریف،فرش،فیش،پرش،پرت+12 13عصبانی،عصیان،صنایع،عناب،عاصی،عصب،صعب،عیب+ع13 14بدهکار،کهربا،کباده،برکه،راکد،کاه،دکه،کبر+14  15خاکستر،استخر،خسارت،ساکت،سرخک،کرخت،خارک،تخس،سخت+15  16زاهدان،اندازه،ازاده،زنده،دانا،زهد،هند+16  17مولانا،المان،ملوان،اموال،املا،امان،مونا،ناو،نام+17  18باجناق،جناق،جناب،اجاق،نقاب،جنب،باج+18  19سازگار،زاگرس،گراز،گاز،ساز+19";
	string fasl13 = "0مهربان،برنامه،برهان،بهرام،مهران،بهمن،برنا،مبنا،بام+0 1ترسناک،تانکر،کنسرت،کارتن،سرنا،نارس،سکان،تکان،تانک+1 2جانشین،نشانی،جنین،نشان،جشن،نان،نشا+2 3فوتبال،تابلو،بلوف،بافت،فلوت،لاف،بوف،تلف+3 4خرمالو،مورخ،خرما،رمال،ولرم،لارو،ملخ،خال،خرم+4 5اتوبان،تابان،تناوب،توانا،نبات،ابان،بتون،بنا+5 6سفیداب،سفید،ادیب،فساد،دیس+6 7صبحانه،صحنه،صاحب،حصبه،صبح،حبه،حنا،نصب،صحن+7 8سوسمار،سمسار،سماور،سمور،راسو،رسوا،ارم+8 9زعفران،عرفان،عارف،ارزن،زارع،نزاع،رعنا،عرف،نفع+9 10شهردار،هشدار،شراره،شرر،شهد،رشد،هدر+10  11نیمکت،کمین،متین،منت،تیک،متن،نیم+11 12رودبار،دربار،برادر،بارور،باور،داور،دارو،درو،برد+12 13دریافت،فریاد،ردیف،فردا،دفتر+ف13 14ساقدوش،اقدس،قوس،شوق،سقا،قدس،سوق،ساق+14  15انضباط،طناب،باطن،نبض،ضبط،بطن+15  16یارانه،رایانه،ایران،ارایه،نهار،انار،رهن،نهر،هنر+16  17عنکبوت،تنبک،نوبت،تنوع،نکو،نوع،نوک+17  18پلیکان،پلکان،پیکان،پلاک،کلان،کانی،کیپ،پیک،پلک،پکن+18  19چابهار،چاره،ارابه،اچار،چهار+19";
	string fasl14 = "0والدین،وانیل،لیوان،دیوان،لادن،ندا،یاد،اول+0 1اردبیل،ردیاب،بیدار،دلربا،ریال،دلار،دلبر،یلدا،اریب،دبی+1 2انصراف،انصاف،صراف،صفرا،صفر،صنف،نصف+2 3خرافات،افتخار،فراخ،افرا،فرخ،خفت،فخر،رخت+3 4سرگرمی،گرمسیر،سرگرم،گریم،مسگر،مگس،مرگ،گرم+4 5مستطیل،تسلیم،طلسم،مسلط،تسلی،سلیم،سطل+5 6نشاسته،تشنه،شانس،تاس،نشت+6 7قابلمه،مقابله،مقاله،ملاقه،قابله،لقمه،قلمه،قله،ملق+7 8اسکیمو،مساوی،مسواک،سیامک،مایوس،سویا،ماسک،سیما،مایو+8 9کشتزار،کشتار،زرشک،تشکر،ترکش،ارزش،زشت،رشک+9 10پیراهن،پنیر،پاره،پینه،پایه،پهن،پری،پیر+10  11علوفه،هلو،هول،فعل،علف،عفو،ولع+11 12ملاحظه،حامله،ظالم،حمله،لحظه،محال،محله،حال+12 13شرمسار،سرشار،شمس،شرم،شما،شام،ماش+ش13 14سرخابی،بخاری،خراب،خیار،اخیر،سراب،بخار،ساری+14  15لاستیک،اسکیت،اسکلت،تاکسی،کلیسا،کسالت،استیل،یکتا،کلت+15  16فراموش،مشاور،فروش،شوفر،فشار،فراش،مارش،فوم،فاش+16  17باقلوا،اقبال،باقلا،بالا،والا،القا،بقا،بوق،قبل+17  18گوسفند،سوگند،سوگ،سنگ،سند،دفن،نفس،گود+18  19طرفدار،طرد،فرد،فرار،طرف+19";
	string fasl15 = "0زمستان،ماست،تماس،زمان،تمنا،سنا،سنت،ناز+0 1دماسنج،جامد،مسجد،سنجد،سمند،مسند،جسد،سمج،جسم،دنج+1 2نعلبکی،علنی،عینک،بلع،نعل،علی+2 3انگیزه،یگانه،گزینه،نگاه،گیاه،اهنگ،نیزه،زین،زنگ،هنگ+3 4موافقت،مافوق،توافق،توقف،موقت،قامت،موفق،مقوا،وقف،افق+4 5زردالو،دلاور،دلار،زالو،زوال،ازل،زرد+5 6جرثقیل،قیر،ثقل،ریل+6 7خورجین،خروج،نیرو،خنجر،جور،خون،خرج،نرخ،جوی،روی+7 8داروغه،غوره،دروغ،دوره،روده،دوغ،داغ،غده،غار+8 9سایبان،اسیاب،نایاب،اسیب،سینا،بینا،نسب،یاس+9 10مداخله،خادم،داخل،خدمه،دخمه،مدال،دخل،خدا،خام+10  11فرزانه،راهزن،زرافه،فرناز،رفاه،هزار،زار،راز+11 12بادکنک،دکان،بانک،اندک،باند،کبد،بدن،کند،بند،باک+12 13گاومیش،گویش،گوشی،میگو،گواش،گویا،گاو،گوش+گ13 14ریسمان،سمینار،سمیرا،سیمان،سینما،ساری،نسیم،اسیر،امر،مری+14  15چاپلوس،چپاول،چالوس،سوال،لوچ،پوچ،چلو،پاس+15  16شهریور،رشوه،شوره،شوهر،شیوه،شرور،هوش،شهر+16  17ازدواج،جواز،جادو،اواز،ازاد،زوج،اوج،زاج،وجد،اوا+17  18ولیعهد،ودیعه،وعده،عدل،ولع،عود،عده،دیو+18  19خوراک،اخور،خاور،کاور،خوک+19";
	string fasl16 = "0معمولی،عمومی،معلوم،معلم،مملو،لیمو،میل،موم،عمل،علم+0 1انقلاب،اقبال،نقاب،نقال،بالن،ناب+1 2تجربه،هجرت،رتبه،بهتر،هجر،برج،جبر،جهت،رجب+2 3دستیار،تدریس،ریاست،دستار،سرایت،درایت،اسید،ستاد،رسید،درست+3 4مرغابی،بیمار،غایب،غریب،غبار،یغما،مغرب،باغ،غیب،غار+4 5گرسنگی،سرنگ،نرگس،سنگر،گرگ،گنگ+5 6کهکشان،شکاک،اشکنه،کنکاش+6 7ذوزنقه،وزنه،هنوز،قوز،ذوق،قوه،ذهن،وزن+7 8اندیشه،شاهین،اینده،ناهید،ادینه،شهید،دشنه،شیاد،شیدا،شاه+8 9قهرمان،منقار،نقاره،قران،قمار،نقره،قهر،قمه،قمر+9 10زنجیره،جزیره،زنجیر،زیره،زرین،جیره،جزر،زجر+10  11عصرانه،عصاره،عنصر،عرصه،رعنا،ناصر،عصر،عصا،صرع،عار+11 12خورشید،درویش،شوخی،خرید،خروش،خدیو،شوید،خوش،خوی،خرد+12 13تلافی،تالیف،ایفل،فلات،الفت،فیل،لیف+ف13 14ابریشم،مباشر،بیمار،شراب،بارش،شیب،برش،شرم،برم،بیم+14  15نارگیل،گلنار،گالری،گیلان،گریان،گاری،لنگر،ریل،ران+15  16تنومند،تمدن،مودت،مدون،مدت،نمد،موت+16  17سالمند،نادم،سالم،سلام،دامن،امل،ملس،لمس،مال+17  18فالوده،الوده،فولاد،اهل،وال،هدف،هلو+18  19بوستان،بوس،ستوان،ابستن،ابنوس+19";
	string fasl17 = "0خراسان،خرناس،خسران،راسخ،سرنخ،اسان،سرنا،نرخ،سخن،سنخ+0 1هندبال،دنباله،دهان،باله،بالن،هلند،هندل،دنبه،لابه،دبه+1 2اصطلاح،اصلاح،حاصل،صالح،طحال،صلح+2 3شومینه،منشی،شیوه،شهین،شیون،یشم،منش،نیش،نمو،میش+3 4کلانتر،کنترل،لکنت،کلان،کنار،لاک،کلت،لنت+4 5مالیات،التیام،ایالت،ایلام،تمایل،ایما،املت،میل،ایل+5 6منجنیق،مین،جنین،قیم،جین+6 7سورتمه،سمور،سرمه،تورم،تسمه،توهم،ترمه،همسر،رستم،مترو+7 8فناوری،افرین،فوران،ویران،روان،نوار،فرنی،فوری،نفر+8 9علفزار،زارع،فاعل،فعل،عزا،عزل،فلز،زلف+9 10شهروند،وردنه،نوشهر،روشن،دشنه،درون،روند،رند،شهد،نور+10  11استکان،استان،تکان،کتان،تانک،ساکت،اسان،ساک،تاس+11 12تلسکوپ،کپسول،پوست،پولک،توکل،سلوک،توپ،پوک،پست،سوپ+12 13گروگان،گرگان،انگور،اونگ،گنگ،گرگ+گ13 14جمهوری،مهجور،جریمه،مهیج،موجه،جوهر،مجری،هجوم،میوه،موج+14  15نوشابه،شبانه،باهوش،شنبه،اشوب،شانه،انبه،ناو،نوش+15  16قرقاول،رواق،وقار،قول،ورق،قلق،قرق+16  17حساسیت،تاسیس،سیاست،سیاحت،حساس،سیاح،سست،حیا+17  18مطالعه،طالع،طعمه،عالم،معطل،لطمه،طمع،عطا+18  19فقدان،فندق،فاقد،قناد،افق،قفا+19";
	string fasl18 = "0دیوانه،ادویه،اندوه،نواده،هویدا،دیوان،یهود،وادی،دایه،نوید+0 1فسنجان،اسفنج،فنجان،جفا،نفس،جان+1 2همشهری،همشیره،شهریه،همیشه،مهریه،شهره،مهره،شیهه،شیر+2 3مارپیچ،پارچ،پرچم،پریا،پیام،امیر،چرم،ماچ،پیچ،چای+3 4گرمابه،گمراه،بهرام،گرما،گربه،برگه،گام،گبه،گبر+4 5فردوسی،سفیر،ردیف،سرود،سفید،فرود،رسید،سفر،دیو+5 6دامغان،دماغ،ادغام،اغما،داغ،غنا،دمغ+6 7شومینه،منشی،شیوه،شهین،شیون،نمو،نیش،هوش+7 8کامیون،کیوان،کمان،کمین،مایو،میان،مین،نمک،کوی+8 9پرونده،وردنه،پرنده،پودر،پونه،پرده،دوره،پند،دور،درو+9 10نارنجی،جریان،جیران،انجیر،نجار،ارنج،ایرج،اجیر+10  11شامپو،شام،پشم،موش،شوم،وام،ماش+11 12زنگوله،گوزن،گونه،لوزه،گزنه،لنگه،گله،لنگ،گلو،لگن+12 13فرخنده،خنده،خرده،رخنه،خفه،فرخ،نرخ+خ13 14خودکار،خوراک،خاور،دکور،کادو،راکد،کادر،کدو،رود،کود+14  15رایگان،ارگان،یاران،نگار،رنگ،ارگ+15  16لاجورد،دلاور،جدول،لودر،جوار،جوال،رواج،جواد،اجر+16  17سپیدار،پاریس،اسپری،پادری،پردیس،سپید+17  18مناظره،نظاره،منظره،ناظم،ظاهر،نظام،ناظر،ظهر،نظم،نظر+18  19سلحشور،سروش،شرح،لوح،رسول،حور+19";
	string fasl19 = "0فرایند،افرین،فریاد،فردین،دینار،فرید،فانی،فنی،دفن+0 1دمپایی،پیامد،امید،پیام،دایی،پماد،پیدا،مادی،دایم،دیم+1 2جادوگر،جادو،گردو،جارو،دارو،درو،گور،جور،گرو،گود+2 3سرنوشت،سنتور،ستون،تنور،روشن،سروش،شور،نوش+3 4فعالیت،عافیت،تلافی،تالیف،عیال،عالی،ایفل،افعی،علف،تلف+4 5کارمند،کرمان،درمان،دکان،کارد،اندک،مراد،رکن+5 6مبارک،مکار،رکاب،کبر،کما،مرکب+6 7راهنما،مناره،ارمان،مهران،امار،نمره،ارام،اهرم،ماهر+7 8نارنگی،گریان،نیرنگ،نگران،رینگ،رنگ،ران+8 9دلپذیر،پلید،دلیر،رذل،ریل،پیر،پری،پدر+9 10گنجینه،نگین،نهنگ،جنین،ننگ،گنج،گیج،جنگ+10  11ریاضی،راضی،یاری،رای،ریا،ارض+11 12اندازه،زاهدان،ازاده،زنده،دانا،زاهد،دهان،ناز،اهن+12 13اشتغال،اشغال،غلات،شغال،الاغ،اغل،شغل،لغت+غ13 14برجسته،تجربه،بهجت،هجرت،ستبر،بستر،رتبه،بهتر،بسته،جهت+14  15کاکتوس،واکس،سکوت،کوک،کتک،تاک،سوت+15  16شفتالو،فلوت،تاول،وفات،فتوا،الفت،فلات،فلش،فاش،لاف+16  17دریاچه،دایره،دریچه،چهار،چاره،چیره،چادر،ارده،هیچ+17  18فاضلاب،الفبا،بالا،فضا،فضل،فال+18  19خرمشهر،خمره،شخم،شهر،شرم،خشم+19";
	string fasl20 = "0همسایه،سهمیه،سایه،سیاه،ماهی،ماسه،مهسا،مهیا،سمیه،سیما+0 1بازیگر،بیزار،گراز،بازی،زیبا،گاری،بزرگ،بارز،گبر+1 2معالجه،جامعه،علاج،عجله،مجال،مجله،جعل،جهل+2 3کمربند،کمند،نبرد،بندر،مدرک،کربن،منبر،کندر+3 4اعتماد،اعدام،معتاد،ادعا،عادت،عام،دعا،عمد،دام،مدت+4 5درخشان،خراش،دانش،ناشر،رانش،اردن،ارشد،خارش،درنا+5 6موبایل،البوم،بلوا،لیمو،ویلا،لوبیا+6 7نگهبان،بنگاه،بانگ،نهنگ،نهان،بنا،ننه،ننگ+7 8موسیقی،مقوی،قیسی،موسی،قوس،قسم،قوم،سمی،سیم+8 9فاکتور،کفتار،تکاور،کافور،کفتر،فکر،تور+9 10نمودار،دوران،اروند،درمان،مانور،منور،مورد،دوام،نادم،دام+10  11بهداشت،شباهت،شهادت،بهشت،تابه،دهات،شتاب،باده،دشت،دبش+11 12گهواره،گروه،گوهر،گواه،اوره،گره،گور،گاو،رگه،راه+12 13شالوده،الوده،شاهد،اهو،هال،هلو،دهل،هوا+ه13 14مزاحمت،ممتاز،مزاحم،مزاح،زحمت،حمام،حاتم،تمام،مات+14  15گلایه،اگهی،گیاه،لایه،اهلی،گله،هاگ،یال،ایه،لیگ+15  16ارومیه،هموار،میوه،مایو،هرم،ورم،وهم+16  17کاراته،هکتار،اکراه،ترکه،کارت،اراک،تکه،کته،کار+17  18مبارزه،مهراب،بازه،هرمز،همبر،مزار،رزم،بزه،بره+18  19واقعیت،یاقوت،توقع،عتیق،عایق+19";
	string fasl21 = "0مشاوره،مشهور،شماره،هاشور،هموار،ماهور،شهرام،ماشه،شام+0 1دستمال،سلامت،سلام،ماست،ملات،تماس،مدال،دلتا،ملس،ادم+1 2یادگار،ایراد،گاری،گارد،دریا،ایدا،دیار،گرد،گدا+2 3خورشت،خروش،رخوت،شتر،خشت،رخت،شور،شوت،خوش+3 4عملیات،علامت،تعلیم،عالی،عیال،عالم،مایع،علم،علت،عمل+4 5پروانه،پهناور،پوران،پاره،پونه،پناه،پارو،پروا،پوره،نهار+5 6متروکه،موکت،تورم،کوره،مروت،ترمه+6 7دوچرخه،روده،خرده،چرخه،درو،خود،خرد،دره+7 8راننده،رنده،نرده،نهان،ارده،نان،رند+8 9طلبکار،کربلا،کابل،باطل،رباط،طالب،رابط،طبل،رطب+9 10خارپشت،پرخاش،ارتش،خراش،پخش،پخت،پرت،تپش،پشت+10  11بیچاره،بهیار،بهار،چهار،چاره،چربی،اریب،چیره،بچه،هیچ+11 12لطیفه،لطیف،لطف،طیف،فیل،طفل،لیف+12 13مستاجر،سماجت،جسارت،اجرت،سراج،جسم،تاج+ج13 14خمیازه،خیام،خیمه،هیزم،خامه،زخم،خزه،اخم،مزه+14  15فرسایش،سفارش،اسیر،فشار،شریف،شیر،ارش،ریا+15  16کنجکاو،جوان،نجوا،کوک،کنج،نوک،کاج،اوج+16  17اکسیژن،ساکن،سکان،اسکی،یکان،ژیان،یاس،ساک،نیک+17  18شاهکار،اشکار،شهرک،شکار،کاهش،شاکر،کاه،کره+18  19دوربین،درون،دبیر،بیرون،بندر،دین+19";
	string fasl22 = "0کدبانو،نابود،کادو،کوبا،کبود،کندو،اندک،کودن،دوک+0 1فرانسه،رسانه،رفاه،هراس،سفره،سرفه،ناف،فنر+1 2خشکبار،خراب،بخار،خشاب،ابکش،رشک،خبر،خشک+2 3اقتصاد،صداقت،اتاق،صادق،تقاص،قاصد،قصد،دقت،صدا،اقا+3 4جزغاله،غزال،زغال،جاهل،جهاز،جزا،جلا،اجل،غله،غزل+4 5سرگیجه،گریه،گیره،جیره،ریسه،سیره،گیس،جگر،ریگ+5 6پژمرده،مژده،مرده،درهم،رژه+6 7عندلیب،بعید،بلند،عدل،بیل،بلع،بید،نعل،عیب،عید+7 8دلواپس،پولاد،سوال،پدال،پادو،سواد،پلو،پول،پاس+8 9اهریمن،مناره،میهن،نمره،منها،نهر،نما،امر+9 10خوشمزه،موزه،خوشه،خموش،مهوش،زخم،موز،موش،هوش+10  11پاستیل،استیل،لیست،پیست،پلیس،تایپ،سیال،تاپ،تپل،پست+11 12انصراف،انصاف،صراف،صفرا،صفر،صنف،نصف+12 13باتلاق،تالاب،تقلب،قاتل،تقلا،قتل+ت13 14مهتابی،اهمیت،بامیه،مهتاب،همتا،بیات،مهیب،مهیا+14  15افسرده،فرهاد،ادرس،افسر،فارس،فردا،ساده،سده+15  16پشیمان،ماشین،پیمان،نمایش،منشی،پیام،منشا،میش،نیا،پین+16  17خلاقیت،لیاقت،قالی،خالی،خیال،خالق،لایق،خلقت،خلق،تلخ+17  18شبیخون،خویش،شیون،شیب،نیش،خوب،خون،خوش،خشن+18  19کرگدن،کنگر،درنگ،گردن،رنگ،گند+19";
	string fasl23 = "0مسابقه،سابقه،سماق،ماسه،سهام،ساقه،مهسا،ماه+0 1دارکوب،بارکد،ابرو،رکاب،دکور،کادو،راکد،کادر،کبود،کدو+1 2خاویار،اوار،خیار،خاور،اریا،یاور،رویا،خیر،اخر+2 3پاکیزه،پیاز،پایه،پاک،کاه،زیپ،پیک،کیپ،کپی+3 4سازمان،سامان،اسمان،اماس،نماز،زمان،اسان،امان،ساز،مسن+4 5مکانیک،کمین،کمان،کانی،مینا،امین،ایمن،میان،کیک،کمک+5 6ژولیده،ویژه،ژیله،یهود،هلو،دیه+6 7گلخانه،نهال،خاله،لنگه،خانه،نخل،گله،خال+7 8امتحان،امانت،محنت،حاتم،تمنا،امان،مات،متن+8 9جغرافی،جاری،ایرج،اجیر،رایج،فارغ،فراغ،جفا،جیغ،اجر+9 10مستقیم،تقسیم،مقیم،قسمت،قیمت،تیمم،قیم+10  11تریاق،ترقی،یراق،تایر،یار،تیر،قیر،تار+11 12اشتباه،شباهت،اشتها،بهشت،شتاب،تابش،هشت،شته،بته+12 13داوطلب،باطل،طالب،بلوط،طلا،طول،طبل،طلب+ط13 14نسکافه،کاسه،کافه،ساکن،اکنه،کناف،کفه،فکس،کنف+14  15بیگانه،بنگاه،اگهی،گیاه،بانگ،نگاه،گبه+15  16تبهکار،کهربا،هکتار،بهار،کارت،برکت،کتاب،برکه،راکت،تکبر+16  17گلدوزی،لوزی،زگیل،زیلو،لیگ،گول+17  18یورتمه،تیمور،تیره،مترو،تورم،میوه،هویت،مته،تهی،تیم+18  19طرفدار،طرد،فرار،فردا،فرد،طرف+19";

    //M_main Vars
    int maxFsl = 23;
    /// <summary>
    /// Extra words needed to fill the reward bar. getCrtMkh raises it by 5 after each claim while
    /// it is below 40, so it tops out at 40. load restores it from UlyMkLim.
    /// </summary>
    int mkhLim = 5;
    //kalamehaStr
    private string[] answer;
    /// <summary>
    /// Revealed form of each answer word, as long as the word, with '?' for every hidden letter. A
    /// word counts as found when svAns[i] equals answer[i].
    /// </summary>
    private string[] svAns;
    /// <summary>
    /// Words found in the current level; the level is won when this reaches answer.Length.
    /// </summary>
    int ansredNum;
    /// <summary>
    /// Index in ans of the last shared crossword tile met while revealing the word just found.
    /// </summary>
    int indexMoshtrk;
    /// <summary>
    /// A letter that occurs twice inside some answer word. creatData appends it to the deduplicated
    /// wheel letters so that letter gets a second tile; it is empty when no word repeats a letter.
    /// </summary>
    string tekrari;
    string typing;
    /// <summary>
    /// Challenge letter taken from after the '+' in the level entry, empty for normal levels. load
    /// pre-reveals it in every answer tile that holds it.
    /// </summary>
    string addHrf;
    /// <summary>
    /// Count of extra dictionary words found, kept across levels under GloMkh.
    /// </summary>
    int mkh;
    //Buttons
    int numLvs; //number of lvl in fsl
    int numLvsbefr;// number of buttons fake 
    /// <summary>
    /// Furthest unlocked level index inside chapter lastfsl.
    /// </summary>
    int lastlvl;
    int lvl;
    /// <summary>
    /// Level where the map flag last stood. When it is behind lastlvl the flag is animated forward
    /// and beforlv catches up.
    /// </summary>
    int beforlv;
    //Buttons fsl
    int fsl;
    /// <summary>
    /// Furthest unlocked chapter index.
    /// </summary>
    int lastfsl;
    /// <summary>
    /// Chapter last shown as the frontier. When lastfsl gets ahead of it, creatObjectBtLv prepares
    /// the scroll from the old chapter to the new one.
    /// </summary>
    int fslbefor;
    //Dialog And Hlp
    int hlpNm;
    /// <summary>
    /// True on crossword-style levels, chosen by level index in inBrd.
    /// </summary>
    bool crss;
    //Shop chinsh
    int chinsh1;
    int chinsh2;
    int chinsh3;
    //Movefsl
    float offsetHolder;
    /// <summary>
    /// startFMve runs the flag move in updatFlgMve, and mohrPlayed makes that move play clip 13.
    /// </summary>
    bool startFMve;
    bool mohrPlayed;
    /// <summary>
    /// holdrMve marks a prepared chapter scroll, and holdrMvePerm is set by HoldrMvePermission. The
    /// scroll moves only when both are true.
    /// </summary>
    bool holdrMve;
    bool holdrMvePerm;
    public Transform FlgLv;
    public Sprite item1Sprite;
    public Sprite item2Sprite;
    public Sprite AnsBoxH;
    public Sprite AnsBoxS;
    public LineRenderer line;
    LineRenderer NewBtLvLine;
    LineRenderer beforBtLvLine;
    /// <summary>
    /// Start and target of the flag move in world space; updatFlgMve compares only endFlg.y.
    /// </summary>
    private Vector2 strtFlg;
    private Vector2 endFlg;

    //auido
    private AudioSource audSource;
	/// <summary>
	/// Clips are picked by index, and indices 0 to 14 are used, so the list needs at least 15
	/// entries.
	/// </summary>
	public List<AudioClip> allaudio;

	//Prefabs
	[SerializeField] private GameObject PrefabCubeW;
	/// <summary>
	/// Answer tile prefab. creatNewWrdAns and creatCrssAns read a WordScript from it with
	/// GetComponent, so it must carry one.
	/// </summary>
	[SerializeField] private GameObject PrefabAns; // WrdrewardHolder
	/// <summary>
	/// Answer tiles in word order, each word's tiles contiguous and as many as its letters. The
	/// first tile of word i sits at the sum of the lengths of the earlier words, and checkValid and
	/// the hint methods rely on this.
	/// </summary>
	private List<GameObject> ans = new List<GameObject>();
	/// <summary>
	/// Wheel letter tiles, in the order of shuflekalame.
	/// </summary>
	private List<GameObject> wrdbt = new List<GameObject>();
	//Color of word in screen 
	private Color32 turWrd = Color.green;
	//popup
	private GameObject txError;
	[SerializeField] private GameObject Ss;
	public GameObject DialogCrt;
	public GameObject ExitDialog;
	public GameObject EndAd;
	public GameObject Reminder;
	[SerializeField] private GameObject Dialog; //Dialog
	//loadfromdb
	private DataService db;
	//-----
	[SerializeField] private GameObject Gm;
	[SerializeField] private GameObject BrdGrp;
	[SerializeField] private GameObject Mp;
	private GameObject btnHolder;
	private GameObject FkbtnHolder;
	/// <summary>
	/// Crossword layout for the current level, built in creatCrssAns.
	/// </summary>
	private CrossManager crsMng;
	//-----
	void Start()
	{
		Application.targetFrameRate = 60;
		// load0 must run before anything reads coins or sound; PlaySoundVolume right after it
		// already checks sound.
		audSource = GetComponent<AudioSource>();
		//load
		load0();
		PlaySoundVolume(allaudio[14], .4f);
		// The shown coin count is always coins - 10. This offset appears in every display and in
		// the "lxRvClFk" key.
		GameObject.Find("datC").GetComponent<Text>().text = Fa.faConvert("" + (coins - 10));
		// A stored total of 90000 or more is written back as 10, which shows as 0 coins. The field
		// itself is not touched here, so the change shows from the next load.
		if (coins >= 90000)
		{
			PlayerPrefs.SetString("lxRvCl", encoood(10.ToString()));
			PlayerPrefs.SetInt("lxRvClFk", 0);
		}
		// Builds the level map for the furthest unlocked chapter.
		inMp();
		FlgLv.gameObject.GetComponent<ParticleSystem>().Play();
		// txError is looked up only after inMp has run, so inMp itself cannot show messages
		// through it.
		txError = GameObject.Find("TextError");
	}

	/// <summary>
	/// Returns to the chapter map from Start or from a level. It tears down the previous map holder
	/// and all board tiles, reloads progress, picks the chapter's level count and marked buttons,
	/// and rebuilds the buttons.
	/// </summary>
	public void inMp() //homme page
	{
		System.GC.Collect();
		// NewBtLvLine is only ever created together with btnHolder, so the two are destroyed
		// together.
		if (btnHolder) //false if not exist
		{
			Destroy(btnHolder);
			Destroy(NewBtLvLine.gameObject);
			btnHolder = null;
		}

		state = 0;
		PlaySound(allaudio[10]);
		isInMap = true;
		Mp.SetActive(true);
		BrdGrp.SetActive(false);
		Gm.SetActive(false);
		//deleting old objects vars---------------------------------------------------
		for (int i = ans.Count - 1; i > -1; i--)
		{
			// Both tile lists are walked backwards and each tile is destroyed before the list is
			// dropped. inBrd creates fresh lists, so ans and wrdbt stay null while the map is
			// shown.
			if (ans[i] == null)
				ans.RemoveAt(i);

			Destroy(ans[i]);
		}
		ans = null;
		for (int i = wrdbt.Count - 1; i > -1; i--)
		{
			if (wrdbt[i] == null)
				wrdbt.RemoveAt(i);

			Destroy(wrdbt[i]);
		}
		wrdbt = null;

		//vaghti bazi tamom shod fromMikhahamNatShe ba in button bia be safhe asli bargard
		GameObject.Find("BaseUi").transform.GetChild(1).gameObject.SetActive(false);
		GameObject.Find("EndEff").transform.GetChild(0).gameObject.SetActive(false);
		GameObject.Find("EndEff").transform.GetChild(1).gameObject.SetActive(false);
		GameObject.Find("EndEff").transform.GetChild(2).gameObject.SetActive(false);

		//Creating Buttons Lavel----------------------------------------------------
		load1();
		// The map opens on the furthest unlocked chapter; fslUp and fslDown browse from there.
		fsl = lastfsl;
		Debug.Log("Lvl: " + lvl + "lastLvl:  " + lastlvl);
		GameObject.Find("LvlTxt").GetComponent<Text>().text = Fa.faConvert("فصل" + (fsl + 1));
		FlgLv.gameObject.GetComponent<ParticleSystem>().Play();
		numLvs = 0;
		// Chapter sizes are 5 levels for chapters 0 and 1, 10 for chapter 2, 15 for chapter 3 and
		// 20 from chapter 4 on. numLvsbefr holds the previous chapter's size for the scroll copy,
		// so chapter 4 gives 15; chapter 0 leaves it unchanged.
		if (fsl < 2)
		{
			numLvs = 5;
			if (fsl == 1)
			{
				numLvsbefr = 5;
			}
			//chinsh
			chinsh1 = 1;
			chinsh2 = 2;
			chinsh3 = 4;

		}
		else if (fsl == 2)
		{
			numLvs = 10;
			numLvsbefr = 5;
			//chinsh
			chinsh1 = 3;
			chinsh2 = 6;
			chinsh3 = 9;
		}
		else if (fsl == 3)
		{
			numLvs = 15;
			numLvsbefr = 10;
			//chinsh
			chinsh1 = 4;
			chinsh2 = 9;
			chinsh3 = 14;

		}
		else if (fsl >= 4)
		{
			numLvs = 20;
			if (fsl == 4) { numLvsbefr = 15; }
			else { numLvsbefr = 20; }
			//chinsh
			chinsh1 = 6;
			chinsh2 = 13;
			chinsh3 = 19;
		}
		creatObjectBtLv(numLvs);
	}

	/// <summary>
	/// Opens level setlvl of chapter fsl, and the call order matters. creatData fills answer, svAns
	/// and addHrf. load needs those lengths and addHrf to build its defaults, then replaces svAns
	/// with saved progress. creatNewObject reads svAns to show the letters already found.
	/// </summary>
	public void inBrd(int setlvl)
	{
		System.GC.Collect();
		PlaySound(allaudio[0]);
		PlaySound(allaudio[8]);
		isInMap = false;
		//Change Vars
		Mp.SetActive(false);
		BrdGrp.SetActive(true);
		BrdGrp.transform.GetChild(0).gameObject.SetActive(true);
		Gm.SetActive(true);
		// Removes the previous chapter's line if a chapter scroll left it behind.
		if (beforBtLvLine != null)
			Destroy(beforBtLvLine.gameObject);
		//create clean List
		ans = new List<GameObject>();
		wrdbt = new List<GameObject>();
		//-----
		lvl = setlvl;

		// Crossword levels per chapter size are 1 and 4 for 5 levels, 3 and 9 for 10, 4 and 14 for
		// 15, and 6 and 19 for 20. These are the chinsh1 and chinsh3 buttons on the map.
		if (numLvs == 5)
		{
			//derashti
			if (lvl == 1 || lvl == 4)
			{
				crss = true;
			}
			else
			{
				crss = false;
			}
		}
		else if (numLvs == 10)
		{
			if (lvl == 3 || lvl == 9)
			{
				crss = true;
			}
			else
			{
				crss = false;
			}
		}
		else if (numLvs == 15)
		{
			if (lvl == 4 || lvl == 14)
			{
				crss = true;
			}
			else
			{
				crss = false;
			}
		}
		else if (numLvs == 20)
		{
			if (lvl == 6 || lvl == 19)
			{
				crss = true;
			}
			else
			{
				crss = false;
			}
		}
		creatData(crss);
		load();
		creatNewObject(crss);

		//set states
		Gm.GetComponent<CanvasGroup>().interactable = true;
		GameObject.Find("BaseUi").transform.GetChild(1).gameObject.SetActive(false);
		// The shown number is the chapter's first level number plus the index; chapter 3, index 4
		// gives 21 + 4 = 25.
		GameObject.Find("LvlTxt").GetComponent<Text>().text = Fa.faConvert("مرحله \n" + (lvlChanger(fsl) + lvl));
		if (crss)
		{
			GameObject.Find("StrtTxtLV").GetComponent<TextMesh>().text = Fa.faConvert("مرحله" + (lvlChanger(fsl) + lvl) + "\n)جدولی(");
		}
		else if (addHrf != string.Empty)
		{
			// Challenge levels add the challenge letter to the start banner.
			GameObject.Find("StrtTxtLV").GetComponent<TextMesh>().text = Fa.faConvert("مرحله" + (lvlChanger(fsl) + lvl) + " \n)چالش " + '"' + addHrf + "(" + @" """);
		}
		else
		{
			GameObject.Find("StrtTxtLV").GetComponent<TextMesh>().text = Fa.faConvert("مرحله" + (lvlChanger(fsl) + lvl));
		}
		FlgLv.gameObject.GetComponent<ParticleSystem>().Stop();
		Mkh = GameObject.Find("MkhTxt").GetComponent<TextMesh>();
		Mkh.text = Fa.faConvert(mkh + "/" + mkhLim);
		// The reward bar is 1.1 units wide when full. Below the limit its width is mkh * 1.1 /
		// mkhLim, so 2 of 5 gives 0.44.
		if (mkh >= mkhLim)
		{
			GameObject.Find("CrtBar").GetComponent<SpriteRenderer>().size = new Vector2(1.1f, 0.23f); //120-133-48
		}
		else
		{
			GameObject.Find("CrtBar").GetComponent<SpriteRenderer>().size = new Vector2((mkh) * (1.1f / mkhLim), 0.23f);
		}
		db = new DataService("dicWord.db");
		// Shows the prompt for the current tutorial step if this level meets its condition.
		HlpMngr();
	}

	/// <summary>
	/// Cuts level lvl out of chapter fsl's string, splits it into words, prepares an all-hidden
	/// svAns and picks the wheel letters.
	/// </summary>
	private void creatData(bool crss)
	{
		// Indexed by chapter, so fsl must lie between 0 and 22.
		answer = new string[] { fasl1, fasl2, fasl3, fasl4, fasl5, fasl6, fasl7, fasl8, fasl9, fasl10, fasl11, fasl12, fasl13, fasl14, fasl15, fasl16, fasl17, fasl18, fasl19, fasl20, fasl21, fasl22, fasl23 };
		//kalamehaStr
		string kalamehaStr = answer[fsl];
		addHrf = string.Empty;
		tekrari = string.Empty;
		// Skips past the level index: IndexOf finds its first digit, and lvl / 10 + 1 steps over
		// one digit, or two for levels 10 and up. For an entry '12A،B+X12' this leaves 'A،B+X12
		// ...', and the next line cuts at the closing '12', giving 'A،B+X'.
		var fa = kalamehaStr.Substring(kalamehaStr.IndexOf(lvl + "") + (lvl / 10) + 1);
		kalamehaStr = fa.Substring(0, fa.IndexOf(lvl + ""));
		// The text after '+' is the challenge letter, X in that example. It is empty when '+' sits
		// right before the closing index.
		addHrf = kalamehaStr.Substring(kalamehaStr.IndexOf("+") + 1);
		kalamehaStr = kalamehaStr.Substring(0, kalamehaStr.IndexOf("+"));

		answer = null;
		// Splitting on the Arabic comma makes answer[0] the entry's first word, which supplies the
		// wheel letters.
		answer = kalamehaStr.Split('،');
		// Every svAns entry starts null. The loop below appends one '?' per letter, since null +
		// "?" is "?".
		svAns = new string[answer.Length];

		if (addHrf != string.Empty)
		{
			Debug.Log("contain Magic word");
		}
		// For every letter of every word, counts its occurrences in that word and stores any
		// letter seen twice in tekrari. After the loop tekrari holds the last repeated letter met
		// across all words.
		var c = 0;
		for (var i = 0; i < answer.Length; i++)
		{
			for (var j = 0; j < answer[i].Length; j++)
			{
				svAns[i] += "?";
				c = 0;
				for (var k = 0; k < answer[i].Length; k++)
				{
					if (answer[i][k] == answer[i][j]) { c++; if (c > 1) { tekrari = answer[i][k].ToString(); c = 0; } }
				}
			}
		}
		// Chapter 0, level 0 keeps its first word in order; every other level shuffles it.
		if (fsl == 0 && lvl == 0)
			shuflekalame = answer[0];
		else
			shuflekalame = shuffle(answer[0]);
		// Wheel letters are the distinct letters of the shuffled first word plus tekrari. A first
		// word 'abca' shuffled to 'caba' gives 'cab', and adding the repeated 'a' gives 'caba'.
		shuflekalame = RemoveDuplicateChars(shuflekalame) + tekrari;
		Debug.Log("kalamehaStr:   " + Fa.faConvert(kalamehaStr) + "   lvl: " + lvl + "   addHrf: " + addHrf);
	}

	/// <summary>
	/// Keeps the first occurrence of each character in order, so 'abca' gives 'abc'; an empty key
	/// gives an empty string.
	/// </summary>
	string RemoveDuplicateChars(string key)
	{
		var distinctKey = string.Empty;
		foreach (var c in key)
		{
			Console.WriteLine("index: " + distinctKey.IndexOf(c));
			if (distinctKey.IndexOf(c) == -1)
				distinctKey += c;
		}
		return distinctKey;
	}

	/// <summary>
	/// Called when browsing past the last chapter; opens a store page through the NativeShareScript
	/// on FslUp.
	/// </summary>
	public void CheckNewVersion()
	{
		PlaySound(allaudio[0]);
		txError.GetComponent<Text>().text = Fa.faConvert("مشاهده نسخه جدید...");
		txError.gameObject.GetComponent<Animator>().SetTrigger("RunScaleFade");
		GameObject.Find("FslUp").GetComponent<NativeShareScript>().OpenBrowser("https://cafebazaar.ir/app/ir.bririvan.Morshed/?l=fa");
	}

	/// <summary>
	/// Browses the map one chapter forward. From maxFsl on it opens the new-version page. At
	/// lastfsl it refuses with an error sound and message, so only chapters up to lastfsl can be
	/// shown. Otherwise it rebuilds the buttons with the same size table as inMp.
	/// </summary>
	public void fslUp()
	{
		if (fsl >= maxFsl)
		{
			CheckNewVersion();
		}
		else if (fsl < lastfsl)
		{
			PlaySound(allaudio[0]);
			// btnHolder is set to null so creatObjectBtLv rebuilds it; a holder that still exists
			// makes that method skip the build.
			Destroy(btnHolder);
			btnHolder = null;
			Destroy(NewBtLvLine.gameObject);
			fsl++;
			GameObject.Find("LvlTxt").GetComponent<Text>().text = Fa.faConvert("فصل" + (fsl + 1));
			if (fsl < 2)
			{
				numLvs = 5;
				//chinsh
				chinsh1 = 1;
				chinsh2 = 2;
				chinsh3 = 4;

			}
			else if (fsl == 2)
			{
				numLvs = 10;
				//chinsh
				chinsh1 = 3;
				chinsh2 = 6;
				chinsh3 = 9;
			}
			else if (fsl == 3)
			{
				numLvs = 15;
				//chinsh
				chinsh1 = 4;
				chinsh2 = 9;
				chinsh3 = 14;

			}
			else if (fsl >= 4)
			{
				numLvs = 20;
				//chinsh
				chinsh1 = 6;
				chinsh2 = 13;
				chinsh3 = 19;
			}
			creatObjectBtLv(numLvs);
		}
		else
		{
			PlaySound(allaudio[11]);
			txError.GetComponent<Text>().text = Fa.faConvert("ابتدا این فصل را تمام کنید");
			txError.gameObject.GetComponent<Animator>().SetTrigger("RunScaleFade");
		}
	}
	/// <summary>
	/// Like fslUp but one chapter back, stopping at chapter 0; numLvsbefr is not changed here.
	/// </summary>
	public void fslDown()
	{
		if (fsl > 0)
		{
			PlaySound(allaudio[0]);
			Destroy(btnHolder);
			btnHolder = null;
			Destroy(NewBtLvLine.gameObject);
			fsl--;
			GameObject.Find("LvlTxt").GetComponent<Text>().text = Fa.faConvert("فصل" + (fsl + 1));
			if (fsl < 2)
			{
				numLvs = 5;
				//chinsh
				chinsh1 = 1;
				chinsh2 = 2;
				chinsh3 = 4;

			}
			else if (fsl == 2)
			{
				numLvs = 10;
				//chinsh
				chinsh1 = 3;
				chinsh2 = 6;
				chinsh3 = 9;
			}
			else if (fsl == 3)
			{
				numLvs = 15;
				//chinsh
				chinsh1 = 4;
				chinsh2 = 9;
				chinsh3 = 14;

			}
			else if (fsl >= 4)
			{
				numLvs = 20;
				//chinsh
				chinsh1 = 6;
				chinsh2 = 13;
				chinsh3 = 19;
			}
			creatObjectBtLv(numLvs);
		}
	}

	/// <summary>
	/// Gives the number shown for a chapter's first level, which is one plus the sizes of all
	/// earlier chapters. The results are 1, 6, 11, 21 and 36, then 20 more per chapter, so chapter
	/// 6 gives 36 + 20 * 2 = 76. A negative chapter gives 0.
	/// </summary>
	int lvlChanger(int fsl)
	{
		if (fsl == 0)
		{
			return 1;
		}
		else if (fsl == 1)
		{
			return 6;
		}
		else if (fsl == 2)
		{
			return 11;
		}
		else if (fsl == 3)
		{
			return 21;
		}
		else if (fsl == 4)
		{
			return 36;
		}
		else if (fsl >= 5)
		{
			return 36 + 20 * (fsl - 4);
		}
		return 0;
	}

	/// <summary>
	/// Writes at most the first 10 people through the string overload.
	/// </summary>
	void ToConsole(IEnumerable<Person> people)
	{
		int i = 0;
		foreach (var person in people)
		{
			ToConsole(person.ToString());
			i++;
			if (i == 10) break;
		}
	}

	/// <summary>
	/// Appends to the on-screen TextDb text as well as the Unity log, so the text grows with every
	/// call.
	/// </summary>
	void ToConsole(string msg)
	{
		Text textDB = GameObject.Find("TextDb").GetComponent<Text>();
		textDB.text = textDB.text + Environment.NewLine + msg;
		Debug.Log(msg);
	}

	/// <summary>
	/// Escape is honoured only in state 0. On the map it plays the door animation and leaves for
	/// Menu after ChangeScene's one-second wait. On a board it opens the exit dialog and sets state
	/// 10, which blocks further Escape until the state is reset.
	/// </summary>
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (state == 0)
			{
				if (isInMap)
				{
					GameObject.Find("Canvas").transform.GetChild(6).gameObject.SetActive(true);
					GameObject.Find("Canvas").transform.GetChild(6).gameObject.GetComponent<Animator>().SetTrigger("CloseDoor");
					ChangeScene("Menu");
				}
				else
				{
					PlaySound(allaudio[0]);
					ExitDialog.SetActive(true);
					state = 10;
				}
			}
		}

		// On a board the reminder fires on every 1500th frame, about every 25 seconds at the 60
		// fps set in Start.
		if (Time.frameCount % 1500 == 0 && !isInMap)
		{
			Reminder.GetComponent<Animator>().SetTrigger("RunRemind");
		}
	}

	/// <summary>
	/// Map motion runs on the fixed step, so its speeds are scaled by Time.fixedDeltaTime.
	/// </summary>
	private void FixedUpdate()
	{
		updatFlgMve();
	}

	/// <summary>
	/// Shuffle button, allowed in state 0 or as tutorial step 6, which it then closes and advances.
	/// It draws a new order of answer[0]'s letters into shuflekalame and triggers the rotate
	/// animations; the wheel tiles themselves are not rebuilt here.
	/// </summary>
	public void startRndMve()
	{
		if (state == 10 && hlpNm == 6 || state == 0)
		{
			PlaySound(allaudio[7]);
			shuflekalame = shuffle(answer[0]);
			GameObject.Find("WrcBk").GetComponent<Animator>().SetTrigger("Rotate");
			for (int i = 0; i < wrdbt.Count; i++)
			{
				wrdbt[i].GetComponent<Animator>().SetBool("CubeRot", true);
			}
			if (state == 10 && hlpNm == 6)
			{
				BrdGrp.transform.GetChild(6).gameObject.SetActive(false);
				state = 0;
				GameObject.Find("Canvas").GetComponent<CanvasGroup>().interactable = true;
				hlpNm++;
				PlayerPrefs.SetInt("GYOhpNm", hlpNm);
			}
		}
	}

	/// <summary>
	/// Picks letters at random without replacement, so every order is possible and the result keeps
	/// the input's letters and length; empty input gives an empty string.
	/// </summary>
	public string shuffle(string input)
	{
		List<char> letters = new List<char>();

		for (int i = 0; i < input.Length; i++)
		{
			char letter = input.ToCharArray()[i];
			letters.Add(letter);
		}

		StringBuilder sb = new StringBuilder(input.Length);
		while (letters.Count != 0)
		{
			int index = UnityEngine.Random.Range(0, letters.Count);
			sb.Append(letters[index]);
			letters.RemoveAt(index);
		}
		Debug.Log("new shuffle : " + sb.ToString().Length + "   answer: " + input.Length + "   WrdBtn.Count: " + getWrdBtn().Count);
		return sb.ToString();
    }

    public int getGameState()
    {
        return state;
    }
	public void setState(int state)
	{
		this.state = state;
	}

	public bool isInMapOrNot()
	{
		return isInMap;
	}

	//sound
	private void PlaySound(AudioClip soundClip)
	{
		// Only plays while sound is 0.
		if (sound == 0)
		{
			audSource.PlayOneShot(soundClip);
		}
	}

	private void PlaySoundVolume(AudioClip soundClip, float volume)
	{
		if (sound == 0)
		{
			audSource.PlayOneShot(soundClip, volume);
		}
	}

	/// <summary>
	/// Toggles sound and saves it. The click plays before muting and after unmuting, so it is heard
	/// in both directions.
	/// </summary>
	public void OffOn()
	{
		if (sound == 0)
		{
			PlaySound(allaudio[0]);
			sound = 1;
			//on/off/
			GameObject.Find("OnOff").GetComponent<Image>().sprite = Resources.Load<Sprite>("off");
		}
		else
		{
			sound = 0;
			GameObject.Find("OnOff").GetComponent<Image>().sprite = Resources.Load<Sprite>("on");
			PlaySound(allaudio[0]);
		}
		PlayerPrefs.SetInt("sound", sound);
	}

	//change Scene
	public void StartNewGame()
	{
		// Loads Scene1 at once, without the one-second wait that ChangeScene adds.
		SceneManager.LoadScene("Scene1");
	}

	//setting
	public void Setting(GameObject dlog)
	{
		// Opening the dialog also syncs the OnOff icon with the current sound setting.
		if (dlog.activeSelf == false)
		{
			dlog.SetActive(true);
			if (sound == 1)
				GameObject.Find("OnOff").GetComponent<Image>().sprite = Resources.Load<Sprite>("off");
			else
				GameObject.Find("OnOff").GetComponent<Image>().sprite = Resources.Load<Sprite>("on");
		}
		else
		{
			dlog.SetActive(false);
		}
	}

	//backgame
	public void back()
	{
		// From the map it leaves for Menu. From a board it returns to the map, since found words
		// are already saved as they are found.
		if (isInMap)
		{
			GameObject.Find("Canvas").transform.GetChild(6).gameObject.SetActive(true);
			GameObject.Find("Canvas").transform.GetChild(6).gameObject.GetComponent<Animator>().SetTrigger("CloseDoor");
			ChangeScene("Menu");
		}
		else
		{
			PlaySound(allaudio[0]);
			inMp();
		}
	}

	public void ChangeScene(string sceneName)
	{
		StartCoroutine(LoadingSceneRealProgress(sceneName));
	}

	/// <summary>
	/// The one-second wait runs while the door animation started by the callers plays; then the
	/// scene loads asynchronously.
	/// </summary>
	private IEnumerator LoadingSceneRealProgress(string sceneName)
	{
		yield return new WaitForSeconds(1);
		SceneManager.LoadSceneAsync(sceneName);
	}

	//shop
	public void enterShop()
	{
		// State 1 is what hideDialog checks to re-enable Ss's CanvasGroup after a purchase dialog.
		PlaySound(allaudio[0]);
		PlaySound(allaudio[12]);
		state = 1;
		Ss.SetActive(true);
	}

	public void hideShop()
	{
		PlaySound(allaudio[0]);
		state = 0;
		Ss.SetActive(false);
	}

	//word_state
	public void UpdateTxt(string str)
	{
		// Appends one wheel letter to the word being built; checkValid reads it and ClearTxt
		// resets it.
		typing += str;
		wrdText.text = Fa.faConvert(typing);
		PlaySound(allaudio[9]);
	}

	/// <summary>
	/// Judges the typed word against the level's answers. A new answer is revealed, saved and
	/// counted, and in crossword levels its shared letter is passed to linked words. A known answer
	/// only shows a message, and a miss of 3 or more letters is looked up as an extra word. Input
	/// shorter than 2 letters plays the error sound, and the typed text is cleared in every case.
	/// </summary>
	public void checkValid()
	{
		bool isInWrds = false;
		if (typing.Length >= 2)
		{
			for (int i = 0; i < answer.Length; i++)
			{
				if (typing == answer[i])
				{
					if (svAns[i] != answer[i])
					{
						// Tutorial steps 1 and 2 end by finding a word. Step 1 re-tags the second
						// wheel tile as "word" and shows step 2; step 2 closes the prompt and
						// unlocks the canvas.
						if (hlpNm == 1)
						{
							hlpNm++;
							PlayerPrefs.SetInt("GYOhpNm", hlpNm);
							wrdbt[1].tag = "word";
							BrdGrp.transform.GetChild(6).gameObject.SetActive(false);
							HlpMngr();
						}
						else if (hlpNm == 2)
						{
							BrdGrp.transform.GetChild(6).gameObject.SetActive(false);
							state = 0;
							GameObject.Find("Canvas").GetComponent<CanvasGroup>().interactable = true;
							hlpNm++;
							PlayerPrefs.SetInt("GYOhpNm", hlpNm);
						}
						svAns[i] = answer[i];
						// Saved per chapter, level and word index and read back by load; deletKey
						// removes these keys once the level is won.
						PlayerPrefs.SetString("xRdAns" + fsl + "L" + lvl + i, svAns[i]);
						ansredNum++;
						PlayerPrefs.SetInt("xWdAnsN" + fsl + "L" + lvl, ansredNum);
						PlaySound(allaudio[1]);
						// check becomes the index in ans of this word's first tile, the sum of the
						// earlier words' lengths. Lengths 3, 2, 2 with i = 2 give 3 + 2 + 2 - 2 =
						// 5, so tiles 5 and 6.
						int check = 0;
						for (int check2 = 0; check2 < i + 1; check2++)
						{
							check += answer[check2].Length;
						}
						check -= answer[i].Length;
						indexMoshtrk = 0;
						// runDelayAnim reveals the tiles one after another. typing.Length equals
						// answer[i].Length here because the strings matched.
						for (int j = check; j < typing.Length + check; j++)
						{
							//move
							StartCoroutine(runDelayAnim(getWrdAns()[j], j, i, check));
							if (getWrdAns()[j].gameObject.GetComponent<WordScript>().isMoshtrk())
							{
								indexMoshtrk = j;
							}
						}
						// Only the last shared position found in word i is kept. Every tile of
						// another word that is linked to word i receives that one letter, and its
						// owner's svAns is updated and saved. An owner this completes counts as found.
						if (crss == true)
						{
							// numKlm is the word owning a linked tile and numhrf its letter
							// position; only that one letter of the owner's svAns is replaced.
							int numKlm = 0, numhrf = 0;
							for (int w = 0; w < getWrdAns().Count; w++)
							{
								// A tile whose linked word is i belongs to another word but shares
								// a letter with word i, and it takes word i's letter at
								// indexMoshtrk - check.
								if (getWrdAns()[w].gameObject.GetComponent<WordScript>().getConctedKlme() == i)
								{
									getWrdAns()[w].GetComponentInChildren<TextMesh>().text = answer[i].Substring((indexMoshtrk - check), 1);
									//move
									getWrdAns()[w].gameObject.GetComponent<Animator>().SetBool("RunAns", true);
									getWrdAns()[w].GetComponent<SpriteRenderer>().color = turWrd;
									numKlm = getWrdAns()[w].gameObject.GetComponent<WordScript>().getNumKlm();
									numhrf = getWrdAns()[w].gameObject.GetComponent<WordScript>().getNumWrd();
									StringBuilder sb = new StringBuilder(svAns[numKlm]);
									sb[numhrf] = answer[numKlm].Substring(numhrf, 1)[0];
									// The owner is counted only on the step that completes it, so
									// it cannot be counted twice.
									if (svAns[numKlm] != answer[numKlm] && sb.ToString() == answer[numKlm])
									{
										ansredNum++;
										PlayerPrefs.SetInt("xWdAnsN" + fsl + "L" + lvl, ansredNum);
									}
									svAns[numKlm] = sb.ToString();
									PlayerPrefs.SetString("xRdAns" + fsl + "L" + lvl + numKlm, svAns[numKlm]);
								}
							}
						}
						// When every word is found a special message shows. Otherwise Range(0, 4)
						// shows one of two praise messages for 1 or 3, a 1 in 4 chance each, and
						// nothing for 0 or 2.
						if (ansredNum == answer.Length)
						{
							txError.GetComponent<Text>().text = Fa.faConvert("شگفت انگیزه!");
							txError.gameObject.GetComponent<Animator>().SetTrigger("RunScaleFade");
						}
						else
						{
							int rndText = UnityEngine.Random.Range(0, 4);
							if (rndText == 1)
							{
								txError.GetComponent<Text>().text = Fa.faConvert("آفرین!");
								txError.gameObject.GetComponent<Animator>().SetTrigger("RunScaleFade");
							}
							else if (rndText == 3)
							{
								txError.GetComponent<Text>().text = Fa.faConvert("عالی بود");
								txError.gameObject.GetComponent<Animator>().SetTrigger("RunScaleFade");
							}
						}
						BrdGrp.transform.GetChild(1).gameObject.SetActive(true);
						// The effect plays at the word's second tile, which always exists because
						// matched words have at least 2 letters.
						GameObject.Find("Effect").GetComponent<ParticleSystem>().transform.position = getWrdAns()[check + 1].transform.position;
						GameObject.Find("Effect").GetComponent<ParticleSystem>().Play();
					}
					else
					{
						txError.GetComponent<Text>().text = Fa.faConvert("این جواب رو پیدا کردی");
						txError.gameObject.GetComponent<Animator>().SetTrigger("RunScaleFade");
					}
					isInWrds = true;
				}
			}
			if (isInWrds == false)
			{
				// Only misses of 3 or more letters are looked up as extra words; a 2-letter miss
				// gets no sound at all.
				if (typing.Length >= 3)
				{
					StartCoroutine(mkhValid(isInWrds));
				}
			}
			// Runs after every attempt of 2 or more letters and does nothing until ansredNum
			// reaches answer.Length.
			chkWn();
		}
		else
		{
			PlaySound(allaudio[11]);
		}
		ClearTxt();
	}

	/// <summary>
	/// Claims the extra-word reward. It subtracts one full bar, raises the limit by 5 while it is
	/// below 40, adds 25 coins, unlocks the board and returns to state 0. mkh 6 with limit 5 leaves
	/// mkh 1, limit 10 and a bar 0.11 wide.
	/// </summary>
	public void getCrtMkh()
	{
		mkh -= mkhLim;
		if (mkhLim < 40)
		{
			mkhLim += 5;
		}
		PlayerPrefs.SetInt("GloMkh", mkh);
		PlayerPrefs.SetInt("UlyMkLim", mkhLim);
		Mkh.text = Fa.faConvert(mkh + "/" + mkhLim);
		coins += 25;
		PlayerPrefs.SetString("lxRvCl", encoood(coins + ""));
		PlayerPrefs.SetInt("lxRvClFk", (coins - 10));
		GameObject.Find("CrtBar").GetComponent<SpriteRenderer>().size = new Vector2((mkh) * (1.1f / mkhLim), 0.23f);
		// The shown coins change only when runDelay fires after 1.5 seconds, together with the
		// effect and clip 5.
		StartCoroutine(runDelay(GameObject.Find("EndEff").transform.GetChild(2).gameObject, 1.5f, 5, true));
		Gm.transform.GetChild(0).GetComponent<CanvasGroup>().interactable = true;
		GameObject.Find("BaseUi").GetComponent<CanvasGroup>().interactable = true;
		DialogCrt.transform.GetChild(0).GetComponent<Button>().interactable = false;
		state = 0;
	}

	/// <summary>
	/// Looks the typed word up with checkPersonsName. Result 2 counts a new extra word, result 1
	/// reports one found before, and anything else plays the error sound. StartCoroutine runs the
	/// body up to the first yield at once, so both lookups read typing before checkValid clears it;
	/// nothing after the yield may read typing.
	/// </summary>
	private IEnumerator mkhValid(bool isInWrdsss)
	{
		//from dic exper
		if (db.checkPersonsName(typing) == 2)
		{
			txError.GetComponent<Text>().text = Fa.faConvert("یک کلمه اضافه پیدا شد");
			// Waits one frame before the sound, message animation and counter update.
			yield return 1;
			PlaySound(allaudio[6]);
			txError.gameObject.GetComponent<Animator>().SetTrigger("RunScaleFade");
			mkh++;
			PlayerPrefs.SetInt("GloMkh", mkh);
			Mkh.text = Fa.faConvert(mkh + "/" + mkhLim);
			// A full bar, such as 5 of 5, opens the reward dialog, locks both UI groups and sets
			// state 7, which getCrtMkh clears.
			if (mkh >= mkhLim)
			{
				GameObject.Find("CrtBar").GetComponent<SpriteRenderer>().size = new Vector2(1.1f, 0.23f);
				DialogCrt.SetActive(true);
				DialogCrt.transform.GetChild(0).GetComponent<Button>().interactable = true;
				Gm.transform.GetChild(0).GetComponent<CanvasGroup>().interactable = false;
				GameObject.Find("BaseUi").GetComponent<CanvasGroup>().interactable = false;
				state = 7;
			}
			else
			{
				GameObject.Find("CrtBar").GetComponent<SpriteRenderer>().size = new Vector2((mkh) * (1.1f / mkhLim), 0.23f);
			}
			GameObject.Find("Crt").GetComponent<Animator>().SetTrigger("RunCrt");
		}

		else if (db.checkPersonsName(typing) == 1)
		{
			PlaySound(allaudio[11]);
			txError.GetComponent<Text>().text = Fa.faConvert("قبلا پیداش کردی !");
			txError.gameObject.GetComponent<Animator>().SetTrigger("RunScaleFade");
		}
		else
		{
			PlaySound(allaudio[11]);
		}
		print("MyCoroutine is now finished." + Time.time);
	}

	/// <summary>
	/// Reveals one answer tile after 0.2 s per position in its word, so the third letter (c - check
	/// = 2) appears after 0.4 s.
	/// </summary>
	private IEnumerator runDelayAnim(GameObject WrdAns, int c, int a, int check)
	{
		yield return new WaitForSeconds((c - check) * .2f);
		PlaySound(allaudio[0]);
		WrdAns.GetComponentInChildren<TextMesh>().text = answer[a].Substring((c - check), 1);

		// Shared crossword tiles receive the letter but no animation or colour here.
		if (!WrdAns.gameObject.GetComponent<WordScript>().isMoshtrk())
		{
			WrdAns.gameObject.GetComponent<Animator>().SetBool("RunAns", true);
			// Tiles holding the challenge letter keep the colours creatNewWrdAns gave them.
			if (WrdAns.GetComponentInChildren<TextMesh>().text != addHrf)
				WrdAns.GetComponent<SpriteRenderer>().color = turWrd;
		}
	}

	/// <summary>
	/// Shows and plays an effect after delay seconds with clip soundId. updateTxt refreshes the
	/// shown coins at that moment, so the count changes together with the effect.
	/// </summary>
	private IEnumerator runDelay(GameObject obj, float delay, int soundId, bool updateTxt)
	{
		yield return new WaitForSeconds(delay);
		PlaySound(allaudio[soundId]);
		obj.SetActive(true);
		obj.GetComponent<ParticleSystem>().Play();
		if (updateTxt == true)
		{
			GameObject.Find("datC").GetComponent<Text>().text = Fa.faConvert("" + (coins - 10));
		}
	}

	/// <summary>
	/// Runs the win sequence once every word is found. Progress and the 6-coin reward are granted
	/// only when the won level is the frontier; replaying an earlier level still clears its saved
	/// letters and plays the effects.
	/// </summary>
	private void chkWn()
	{
		//chek win
		if (ansredNum == answer.Length)
		{
			if (lvl == lastlvl && fsl == lastfsl)
			{
				coins += 6;
				// Inside a chapter the next level unlocks. After the last level, such as index 4
				// of 5, the next chapter unlocks at level 0 and beforlv is reset so the flag
				// starts there.
				if (lvl < numLvs - 1)
				{
					lastlvl += 1;
				}
				else
				{
					if (fsl == lastfsl)
					{
						lastfsl++;
						PlayerPrefs.SetInt("qWhfs", lastfsl);
					}
					lastlvl = 0;
					beforlv = lastlvl;
					PlayerPrefs.SetInt("yWhbefl", beforlv);
				}
				PlayerPrefs.SetInt("yWhlv", lastlvl);
				PlayerPrefs.SetString("lxRvCl", encoood(coins + ""));
				PlayerPrefs.SetInt("lxRvClFk", (coins - 10));
			}
			// Deletes this level's saved letters, so replaying it starts with every word hidden.
			deletKey();

			//win effect
			//animations
			state = 1;
			// The board stops taking input while the win effects play; they are timed at 2 and 4
			// seconds.
			Gm.GetComponent<CanvasGroup>().interactable = false;
			GameObject.Find("Canvas").transform.GetChild(7).gameObject.SetActive(true);
			GameObject.Find("EndEff").transform.GetChild(0).gameObject.SetActive(true);
			GameObject.Find("EndEff").transform.GetChild(0).GetComponent<ParticleSystem>().Play();
			PlaySoundVolume(allaudio[2], .4f);
			// Only the second effect, at 4 seconds, refreshes the shown coins, which is when the
			// 6-coin reward appears.
			StartCoroutine(runDelay(GameObject.Find("EndEff").transform.GetChild(1).gameObject, 2, 5, false));
			StartCoroutine(runDelay(GameObject.Find("EndEff").transform.GetChild(2).gameObject, 4, 5, true));
			PlaySound(allaudio[3]);
			AdManeger();
		}
	}

	/// <summary>
	/// Picks 0 to 4. Values 0 to 3, four chances in five, show image winnew0 to winnew3 on EndAd's
	/// first child with a click that opens the url entry of the same index. Value 4 hides that
	/// child.
	/// </summary>
	private void AdManeger()
	{
		int rnd = UnityEngine.Random.Range(0, 5);
		string[] url = { "https://cafebazaar.ir/app/ir.bririvan.khastegari/?l=fa",
						 "https://cafebazaar.ir/app/ir.bririvan.majoon/?l=fa",
						 "https://cafebazaar.ir/app/ir.bririvan.soltaneGhalbha/?l=fa",
						 "https://cafebazaar.ir/app/ir.bririvan.choopan/?l=fa"};
		if (rnd <= 3)
		{
			Image img = EndAd.transform.GetChild(0).GetComponent<Image>();
			img.sprite = Resources.Load<Sprite>("winnew" + rnd);
			EndAd.transform.GetChild(0).gameObject.SetActive(true);
			EndAd.transform.GetChild(0).GetComponent<Button>().onClick.RemoveAllListeners();
			// Listeners are cleared first so repeated wins do not stack handlers; the lambda
			// captures this call's rnd.
			EndAd.transform.GetChild(0).GetComponent<Button>().onClick.AddListener(() => { EndAd.transform.GetChild(0).GetComponent<NativeShareScript>().OpenBrowser(url[rnd]); });
		}
		else
		{
			EndAd.transform.GetChild(0).gameObject.SetActive(false);
		}
		//disable yari button if fsl<2
		if (fsl < 2)
		{
			// Chapters 0 and 1 hide EndAd's second child.
			EndAd.transform.GetChild(1).gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Single-letter hint, allowed in state 0 or as tutorial step 5. In the tutorial it also closes
	/// the prompt, advances the step and adds 45 coins, the same amount a letter costs.
	/// </summary>
	public void hlpOne()
	{
		if (state == 10 && hlpNm == 5 || state == 0)
		{
			if (crss == false)
			{
				hlpOneWrd();
			}
			else
			{
				hlpOneCrss();
			}
			if (state == 10 && hlpNm == 5)
			{
				BrdGrp.transform.GetChild(6).gameObject.SetActive(false);
				state = 0;
				GameObject.Find("Canvas").GetComponent<CanvasGroup>().interactable = true;
				hlpNm++;
				PlayerPrefs.SetInt("GYOhpNm", hlpNm);
				coins += 45;
				PlayerPrefs.SetString("lxRvCl", encoood(coins + ""));
				PlayerPrefs.SetInt("lxRvClFk", (coins - 10));
				GameObject.Find("datC").GetComponent<Text>().text = Fa.faConvert("" + (coins - 10));
			}
		}
	}
	/// <summary>
	/// Reveals the first hidden letter of the first unfinished word for 45 coins and returns, so
	/// each call reveals one letter. It needs coins &gt;= 55, which is 45 shown coins; otherwise it
	/// shows a message and opens the shop.
	/// </summary>
	public void hlpOneWrd()
	{
		if (coins >= 55)
		{
			for (int i = 0; i < answer.Length; i++)
			{
				Debug.Log("svAns " + i + " " + svAns[i] + "answer " + i + " " + answer[i]);
				if (svAns[i] != answer[i])
				{
					Debug.Log("hlp One " + svAns[i]);
					for (int j = 0; j < answer[i].Length; j++)
					{
						if (svAns[i].Substring(j, 1) == "?")
						{
							StringBuilder sb = new StringBuilder(svAns[i]);
							sb[j] = answer[i].Substring(j, 1)[0];
							svAns[i] = sb.ToString();
							PlayerPrefs.SetString("xRdAns" + fsl + "L" + lvl + i, svAns[i]);
							// If this letter completes the word, the word is counted and chkWn
							// runs before the tile itself is updated.
							if (svAns[i] == answer[i])
							{
								ansredNum++;
								PlayerPrefs.SetInt("xWdAnsN" + fsl + "L" + lvl, ansredNum);
								Debug.Log("ansredNum " + ansredNum);
								chkWn();

							}
							Debug.Log("hlp One++ " + svAns[i]);
							// check3 is the tile of letter j. Word lengths 4 and 3 with i = 1 and
							// j = 2 give check = 4 and tile 6.
							int check = 0;
							for (int check2 = 0; check2 < i + 1; check2++)
							{
								check += answer[check2].Length;
							}
							check -= answer[i].Length;
							int check3 = j + check;
							Debug.Log("NumKlme " + i + "   Harf " + j + "   NumHrf" + check3);
							getWrdAns()[check3].transform.GetChild(0).localScale = Vector2.zero;
							getWrdAns()[check3].GetComponentInChildren<TextMesh>().text = svAns[i].Substring(j, 1);
							getWrdAns()[check3].gameObject.GetComponent<Animator>().SetBool("RunAns", true);
							getWrdAns()[check3].GetComponent<SpriteRenderer>().color = turWrd;
							//check yarii--------------------------------------------
							coins -= 45;
							PlayerPrefs.SetString("lxRvCl", encoood(coins + ""));
							PlayerPrefs.SetInt("lxRvClFk", (coins - 10));
							GameObject.Find("datC").GetComponent<Text>().text = Fa.faConvert("" + (coins - 10));
							PlaySound(allaudio[4]);
							BrdGrp.transform.GetChild(1).gameObject.SetActive(true);
							GameObject.Find("Effect").GetComponent<ParticleSystem>().transform.position = getWrdAns()[check3].transform.position;
							GameObject.Find("Effect").GetComponent<ParticleSystem>().Play();
							//-------------------------------------------------------
							return;
						}
					}
				}
			}
		}
		else
		{
			txError.GetComponent<Text>().text = Fa.faConvert("سکه کافی ندارید!");
			txError.gameObject.GetComponent<Animator>().SetTrigger("RunScaleFade");
			enterShop();
		}
	}
	/// <summary>
	/// Crossword version of hlpOneWrd, with the same choice of letter and price. The letter is
	/// saved into svAns before the tile is examined. A tile that is not shared is shown and
	/// charged, ending the call. For a shared tile the saved letter stays without charge and the
	/// loop goes on to the next hidden letter, unless svAns is shorter than the word.
	/// </summary>
	public void hlpOneCrss()
	{
		if (coins >= 55)
		{
			for (int i = 0; i < answer.Length; i++)
			{
				Debug.Log("svAnsCrss " + i + " " + svAns[i] + "answer " + i + " " + answer[i]);
				if (svAns[i] != answer[i])
				{
					Debug.Log("hlp One " + svAns[i]);
					for (int j = 0; j < answer[i].Length; j++)
					{
						if (svAns[i].Substring(j, 1) == "?")
						{
							StringBuilder sb = new StringBuilder(svAns[i]);
							sb[j] = answer[i].Substring(j, 1)[0];
							svAns[i] = sb.ToString();
							PlayerPrefs.SetString("xRdAns" + fsl + "L" + lvl + i, svAns[i]);
							if (svAns[i] == answer[i])
							{
								ansredNum++;
								PlayerPrefs.SetInt("xWdAnsN" + fsl + "L" + lvl, ansredNum);
								Debug.Log("ansredNum " + ansredNum);
								chkWn();
							}
							Debug.Log("hlp One++ " + svAns[i]);
							int check = 0;
							for (int check2 = 0; check2 < i + 1; check2++)
							{
								check += answer[check2].Length;
							}
							check -= answer[i].Length;
							int check3 = j + check;
							Debug.Log("NumKlme " + i + "   Harf " + j + "   NumHrf" + check3);
							BrdGrp.transform.GetChild(1).gameObject.SetActive(true);
							GameObject.Find("Effect").GetComponent<ParticleSystem>().transform.position = getWrdAns()[check3].transform.position;
							GameObject.Find("Effect").GetComponent<ParticleSystem>().Play();

							if (!getWrdAns()[check3].gameObject.GetComponent<WordScript>().isMoshtrk())
							{
								Debug.Log("NOT moshtarak ");
								getWrdAns()[check3].GetComponentInChildren<TextMesh>().text = svAns[i].Substring(j, 1);
								getWrdAns()[check3].gameObject.GetComponent<Animator>().SetBool("RunAns", true);
								getWrdAns()[check3].GetComponent<SpriteRenderer>().color = turWrd;
								//check yarii--------------------------------------------
								coins -= 45;
								PlayerPrefs.SetString("lxRvCl", encoood(coins + ""));
								PlayerPrefs.SetInt("lxRvClFk", (coins - 10));
								GameObject.Find("datC").GetComponent<Text>().text = Fa.faConvert("" + (coins - 10));
								PlaySound(allaudio[4]);
								return;
							}
							else
                            {
                                Debug.Log("is moshtarak ");
                                // Appends the word's next letter and reveals its tile at check +
                                // svAns[i].Length - 1, charging 45.
                                if (svAns[i].Length < answer[i].Length)
                                {
                                    svAns[i] += answer[i].Substring(svAns[i].Length, 1);
                                    PlayerPrefs.SetString("xRdAns" + fsl + "L" + lvl + i, svAns[i]);
                                    check = 0;
                                    for (int check2 = 0; check2 < i + 1; check2++)
                                    {
                                        check += answer[check2].Length;
                                    }
                                    check -= answer[i].Length;
                                    Debug.Log("hlp One* " + svAns[i]);
                                    check3 = svAns[i].Length + check - 1;
                                    getWrdAns()[check3].GetComponentInChildren<TextMesh>().text = svAns[i].Substring(check3 - check, 1);
                                    getWrdAns()[check3].gameObject.GetComponent<Animator>().SetBool("RunAns", true);
                                    getWrdAns()[check3].GetComponent<SpriteRenderer>().color = turWrd;
                                    //check yarii--------------------------------------------
                                    coins -= 45;
                                    PlayerPrefs.SetString("lxRvCl", encoood(coins + ""));
                                    PlayerPrefs.SetInt("lxRvClFk", (coins - 10));
                                    GameObject.Find("datC").GetComponent<Text>().text = Fa.faConvert("" + (coins - 10));
                                    PlaySound(allaudio[4]);
                                    return;
                                }
                            }
						}
					}
				}
			}
		}
		else
		{
			txError.GetComponent<Text>().text = Fa.faConvert("سکه کافی ندارید!");
			txError.gameObject.GetComponent<Animator>().SetTrigger("RunScaleFade");
			enterShop();
		}
	}

	/// <summary>
	/// Reveals the whole first unfinished word for 50 coins, counts it and runs chkWn. It needs
	/// coins &gt;= 50 internally, 40 shown, and does not check state.
	/// </summary>
	public void hlpAll()
	{
		if (coins >= 50)
		{

			for (int i = 0; i < answer.Length; i++)
			{
				if (svAns[i] != answer[i])
				{
					svAns[i] = answer[i];
					PlayerPrefs.SetString("xRdAns" + fsl + "L" + lvl + i, svAns[i]);
					coins -= 50;
					PlayerPrefs.SetString("lxRvCl", encoood(coins + ""));
					PlayerPrefs.SetInt("lxRvClFk", (coins - 10));
					GameObject.Find("datC").GetComponent<Text>().text = Fa.faConvert("" + (coins - 10));
					PlaySound(allaudio[0]);
					int check = 0;
					for (int check2 = 0; check2 < i + 1; check2++)
					{
						check += answer[check2].Length;
					}
					check -= answer[i].Length;
					//animaton
					for (int j = check; j < answer[i].Length + check; j++)
					{
						getWrdAns()[j].GetComponentInChildren<TextMesh>().text = answer[i].Substring((j - check), 1);
						getWrdAns()[j].gameObject.GetComponent<Animator>().SetBool("RunAns", true);
					}
					ansredNum++;
					PlayerPrefs.SetInt("xWdAnsN" + fsl + "L" + lvl, ansredNum);
					chkWn();
					return;
				}
			}
		}
		else
		{
			txError.GetComponent<Text>().text = Fa.faConvert("سکه کافی ندارید!");
			txError.gameObject.GetComponent<Animator>().SetTrigger("RunScaleFade");
		}
	}

	/// <summary>
	/// Removes every saved word and the found count for the current chapter and level; chkWn calls
	/// it on a win.
	/// </summary>
	public void deletKey()
	{
		for (int i = 0; i < answer.Length; i++)
		{
			PlayerPrefs.DeleteKey("xRdAns" + fsl + "L" + lvl + i);
		}
		PlayerPrefs.DeleteKey("xWdAnsN" + fsl + "L" + lvl);
	}

	public void ClearTxt()
	{
		typing = string.Empty;
		wrdText.text = string.Empty;
	}

	//word_game
	public void creatNewObject(bool isCrss)
	{
		// Makes one wheel tile per letter of shuflekalame. Each is named by its index and placed
		// by WordScript.newWord around WrdCircle, one unit nearer the camera on z.
		GameObject WrdCircle = GameObject.Find("WrdCircle");
		for (int i = 0; i < shuflekalame.Length; i++)
		{
			GameObject thlay = Instantiate(PrefabCubeW);
			thlay.name = i + "";
			thlay.transform.SetParent(WrdCircle.transform, true);
			WordScript thlayScrpt = thlay.AddComponent<WordScript>();
			thlayScrpt.newWord(shuflekalame.Length, i, shuflekalame.Substring(i, 1));
			Vector3 pos = new Vector3((WrdCircle.transform.position.x) + thlayScrpt.getxWord(), (WrdCircle.transform.position.y) + thlayScrpt.getyWord(), WrdCircle.transform.position.z - 1);
			thlay.transform.position = pos;
			thlay.GetComponentInChildren<TextMesh>().text = shuflekalame.Substring(i, 1);
			//animator
			thlay.transform.GetChild(0).name = "hrf" + i;
			// During tutorial steps 0 and 1 the second wheel tile stays untagged. CloseHlpBtn also
			// untags it, and checkValid tags it "word" again when step 1 is done.
			if (hlpNm == 1 && i == 1)
			{
				thlay.tag = "Untagged";
			}
			wrdbt.Add(thlay);
		}
		// Answer tiles follow, laid out according to the level type.
		if (!isCrss)
		{
			creatNewWrdAns();
		}
		else
		{
			creatCrssAns();
		}
	}

	// Creat Answer word Object
	public void creatNewWrdAns()
	{
		// These starting values are replaced by the Chidmn layout below.
		float addX = 240;
		int parshNum = 0;
		float sizeee = 100;
		float spac = 0;
        //hlp
        int parsh;
        Chidmn chid = new Chidmn(answer.Length, answer[0].Length);
        parsh = chid.getParsh();
        // With parsh 100 each word is centred on its own row. Any other value starts a new column,
        // shifted left, every parsh words.
        if (parsh != 100)
            chid.updateChid(answer[0].Length, answer[parsh].Length);
		addX = chid.getAddX();
		sizeee = chid.getSize();
		spac = chid.getSpace();
		GameObject Ansbkgg = GameObject.Find("Ansbkgg");
		Debug.Log("canvas Scale" + GameObject.Find("Canvas").transform.localScale.x);
		for (int i = 0; i < answer.Length; i++)
		{
            parshNum = i;
			//add x hlp
			if (parsh != 100)
			{
				// New column: shift left by one tile plus the spacing of the word parsh places
				// earlier, and restart the row count.
				if ((i % parsh == 0) && (i != 0))
				{
					addX = addX - sizeee - (answer[i - parsh].Length * spac);
					parshNum = 0;
				}
				else if (i >= parsh)
				{
					parshNum = i - parsh;
				}
			}
			else
			{
				// Centres the word by half a tile per extra letter; 4 letters of size s give 1.5s.
				addX = (sizeee/2) * (answer[i].Length-1);
				parshNum = i;
			}
			for (int j = 0; j < answer[i].Length; j++)
			{
				GameObject thlay = Instantiate(PrefabAns);
				thlay.SetActive(true);
				thlay.GetComponent<SpriteRenderer>().size = new Vector2(sizeee, sizeee);
				thlay.transform.SetParent(Ansbkgg.transform, false);
				WordScript thlayScrpt = thlay.GetComponent<WordScript>();
				thlayScrpt.newWordAnsObj(addX, parshNum, spac, GameObject.Find("Canvas").transform.localScale.x, answer[i].Length, i, j, answer[i].Substring(j, 1));
				Vector2 pos = new Vector2(thlayScrpt.getxWord(), thlayScrpt.getyWord());//no sec in Vetor2
				thlay.transform.localPosition = pos;
				thlay.name = (i + "") + "ans" + j;
				// Font size follows the tile size; 0.5 gives 80.
				thlay.GetComponentInChildren<TextMesh>().fontSize = (int)(sizeee * 160);
				turWrd = Color.green;
				// Letters already revealed are shown now, including challenge letters that load
				// pre-fills.
				if (svAns[i].Substring(j, 1) != "?")
				{
					thlay.GetComponentInChildren<TextMesh>().text = answer[i].Substring(j, 1);
					thlay.GetComponent<SpriteRenderer>().color = turWrd;
				}
				// Challenge levels use the AnsBoxH box and a grey board. Tiles holding the
				// challenge letter get an orange box with yellow text.
				if (addHrf != string.Empty)
				{
					thlay.GetComponent<SpriteRenderer>().sprite = AnsBoxH;
					//brd
					BrdGrp.transform.GetChild(2).GetComponent<SpriteRenderer>().color = new Color32(99, 99, 99, 255);
					//animation
					if (answer[i].Substring(j, 1) == addHrf)
					{
						thlay.GetComponent<SpriteRenderer>().color = new Color32(249, 112, 40, 255);
						thlay.GetComponentInChildren<TextMesh>().color = Color.yellow;
					}
				}
				else
				{
					//brd
					BrdGrp.transform.GetChild(2).GetComponent<SpriteRenderer>().color = new Color32(84, 198, 208, 255);
				}

				ans.Add(thlay);
			}
		}
	}

	// Creat Answers word Object in Crss
	public void creatCrssAns()
	{
		// Builds crossword tiles word by word in CrossManager's order. c must match the index into
		// answer and svAns, and each word's tiles stay contiguous in ans as checkValid expects.
		GameObject Ansbkgg = GameObject.Find("Ansbkgg");
		crsMng = new CrossManager(answer);
		float addX = crsMng.getAddX();
		float addY = crsMng.getAddY();
		float size = crsMng.getSize();
		int c = 0;
		foreach (KlmeScript klm in crsMng.getfinalWrd())
		{
			Debug.Log("00000000000 num klme  " + c + " " + Fa.faConvert(answer[c]));
			for (int i = 0; i < klm.getklme().Length; i++)
			{
				GameObject thlay = Instantiate(PrefabAns);
				// Only non-shared tiles are activated here; shared ones keep the prefab's own
				// active state.
				if (klm.gethorfs()[i].isMoshtrk() == false)
				{
					thlay.SetActive(true);
				}
				thlay.GetComponent<SpriteRenderer>().size = new Vector2(size, size);
				thlay.GetComponentInChildren<TextMesh>().fontSize = (int)(size * 160);
				thlay.transform.SetParent(Ansbkgg.transform, false);
				WordScript thlayScrpt = thlay.GetComponent<WordScript>();
				// checkValid and hlpOneCrss read back the shared flag, linked word, owning word
				// and letter position set here.
				thlayScrpt.setMshtrk(klm.gethorfs()[i].isMoshtrk());
				thlayScrpt.setConctedKlm(klm.gethorfs()[i].getConctedKlme());
				thlayScrpt.setNumKlm(c);
				thlayScrpt.setNumWrd(i);
				// Grid position is offset by addX and addY, then scaled by size. A letter at (2,
				// 1) with offsets (-1.5, 0.5) and size 0.6 lands at (0.3, 0.9).
				Vector2 pos = new Vector2((klm.gethorfs()[i].getxHrf() + addX) * size, (klm.gethorfs()[i].getyHrf() + addY) * size);
				thlay.transform.localPosition = pos;
				thlay.name = c + "CrssAns" + i;

				//brd
				BrdGrp.transform.GetChild(2).GetComponent<SpriteRenderer>().color = new Color32(200, 148, 255, 255);
				thlay.GetComponent<SpriteRenderer>().sprite = AnsBoxS;
				thlay.GetComponentInChildren<TextMesh>().color = new Color32(73, 255, 120, 255);
				// turWrd switches to the crossword reveal colour, which checkValid, runDelayAnim
				// and the hints use for the rest of the level.
				turWrd = new Color32(64, 51, 51, 255);
				if (svAns[c].Substring(i, 1) != "?")
				{
					thlay.GetComponentInChildren<TextMesh>().text = answer[c].Substring(i, 1);
					thlay.GetComponent<SpriteRenderer>().color = turWrd;
				}
				ans.Add(thlay);
			}
			c++;
		}
	}
	/// <summary>
	/// Builds a Rect from the world position and the rect size times lossyScale, then moves it by
	/// the pivot's distance from the centre. Pivot (0, 0) with width 100 moves x 50 to the left;
	/// pivot (0.5, 0.5) leaves it where it is.
	/// </summary>
	public static Rect RectTransformToScreenSpace(RectTransform transform)
    {
        Vector2 size = Vector2.Scale(transform.rect.size, transform.lossyScale);
        Rect rect = new Rect(transform.position.x, transform.position.y, size.x, size.y);
        rect.x -= ((0.5f - transform.pivot.x) * size.x);
        rect.y -= ((0.5f - transform.pivot.y) * size.y);
        return rect;
    }

    /// <summary>
    /// Lets a prepared chapter scroll start. updatFlgMve needs this flag and holdrMve, and it
    /// returns state to 0 when the scroll ends.
    /// </summary>
    public void HoldrMvePermission()
    {
        holdrMvePerm = true;
        PlaySound(allaudio[0]);
        GameObject.Find("EndEff").transform.GetChild(0).gameObject.SetActive(false);
        state = 20;
    }

    /// <summary>
    /// Builds the map buttons for chapter fsl, draws a line through them, marks special and locked
    /// levels and sets up the flag move. When lastfsl has moved past fslbefor, the previous chapter
    /// is first built as a locked copy and the new holder is placed 12.8 units higher, so
    /// updatFlgMve can scroll both down.
    /// </summary>
    public void creatObjectBtLv(int BtNum)
    {

        //##chek fsl for movement flag and button lvl
        if (fslbefor < lastfsl)
        {
            // Runs once per newly unlocked chapter, because fslbefor is saved as lastfsl right
            // after.
            Debug.Log("^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^ holder Move");
            Destroy(btnHolder);
            btnHolder = null;
            creatbeforObjLv(numLvsbefr);
            fslbefor = lastfsl;
            PlayerPrefs.SetInt("qWhbeffs", fslbefor);
            holdrMve = true;
            GameObject.Find("Canvas").transform.GetChild(8).gameObject.SetActive(true);
            GameObject.Find("EndEff").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("EndEff").transform.GetChild(0).GetComponent<ParticleSystem>().Play();
            PlaySound(allaudio[2]);
        }

        //##creat btnholder and other btn
        if (btnHolder == null)
        {
            // Skipped when btnHolder still exists, so callers destroy it and set it to null first.
            GameObject MpLv = GameObject.Find("MpLv");

            btnHolder = new GameObject();
            btnHolder.name = "BtnHolder";
            btnHolder.transform.SetParent(MpLv.transform, false);
            // offsetHolder is 12.8 right after creatbeforObjLv and 0 otherwise.
            btnHolder.transform.localPosition = new Vector2(0, offsetHolder);
            SpriteRenderer holdr = btnHolder.AddComponent<SpriteRenderer>();
            holdr.sprite = Resources.Load<Sprite>("mpbg");

            Debug.Log("pos: " + btnHolder.transform.position + "   local pos: " + btnHolder.transform.localPosition);

            //NewBtLvLine Settings-------
            NewBtLvLine = Instantiate(line);
            NewBtLvLine.transform.SetParent(MpLv.transform, false);
            NewBtLvLine.startWidth = .05f;
            NewBtLvLine.startColor = new Color32(133, 88, 48, 255);
            NewBtLvLine.endColor = new Color32(133, 88, 48, 255);
            NewBtLvLine.useWorldSpace = false;
            NewBtLvLine.sortingOrder = 1;//svaling
            // The line needs BtNum + 2 points: a start point 8.8 below the holder, one per button,
            // and an end point 3.3 above the last button.
            NewBtLvLine.positionCount = BtNum + 2;
            NewBtLvLine.name = "LineMp";
            NewBtLvLine.SetPosition(0, new Vector3(0, offsetHolder - 8.8f, 0));
            // Reset so later rebuilds place the holder at 0.
            offsetHolder = 0;
            MpScript mp = new MpScript(BtNum, fsl);

            for (int i = 0; i < BtNum; i++)
            {
                GameObject LvBt = Instantiate(LvbtnObj);
                LvBt.transform.SetParent(btnHolder.transform, false);
                Vector3 LvBtPos = new Vector3(mp.getxWord(i), mp.getyWord(i), 0);
                LvBt.transform.localPosition = LvBtPos;
                // Each line point is the holder's world position plus the button's local position.
                NewBtLvLine.SetPosition(i + 1, LvBtPos + btnHolder.transform.position);
                LvBt.name = "" + i;
                //##maslan i==1||i==3 chin zende kardan black bsazi
                if (i == chinsh1 || i == chinsh3)
                {
                    // The crossword levels chinsh1 and chinsh3 get item2Sprite with a blue marker,
                    // chinsh2 gets item1Sprite, and none of these buttons shows a number.
                    LvBt.GetComponent<SpriteRenderer>().sprite = item2Sprite;
                    LvBt.transform.GetChild(1).gameObject.SetActive(true);
                    LvBt.transform.GetChild(1).GetComponent<SpriteRenderer>().color = Color.blue;
                }
                //vorodiham chin zende kardan black bsazi
                else if (i == chinsh2)
                {
                    LvBt.GetComponent<SpriteRenderer>().sprite = item1Sprite;
                    LvBt.transform.GetChild(1).gameObject.SetActive(true);
                }
                else
                {
                    // Other buttons show the level's overall number, with smaller fonts for longer
                    // numbers: 85 from 10, 70 from 100 and 60 from 215.
                    LvBt.transform.GetChild(0).GetComponentInChildren<TextMesh>().text = Fa.faConvert("" + (lvlChanger(fsl) + i));
                    if (lvlChanger(fsl) + i >= 215) LvBt.transform.GetChild(0).GetComponentInChildren<TextMesh>().fontSize = 60;
                    else if (lvlChanger(fsl) + i >= 100) LvBt.transform.GetChild(0).GetComponentInChildren<TextMesh>().fontSize = 70;
                    else if (lvlChanger(fsl) + i >= 10) LvBt.transform.GetChild(0).GetComponentInChildren<TextMesh>().fontSize = 85;
                }
                //##color led led
                if (i > lastlvl && fsl == lastfsl)
                {
                    // In the frontier chapter, levels after lastlvl are tagged locked and dimmed.
                    LvBt.tag = "lvlBtLock";
                    LvBt.GetComponent<SpriteRenderer>().color = new Color32(144, 214, 255, 150);
                    LvBt.transform.GetChild(0).GetComponentInChildren<TextMesh>().color = new Color32(77, 81, 52, 255);
                }
                // Every button of a chapter from maxFsl on is tagged lvlUpdate.
                if (fsl >= maxFsl)
                {
                    LvBt.tag = "lvlUpdate";
                }
            }
            // Needs at least one button, since it reads child BtNum - 1.
            NewBtLvLine.SetPosition(BtNum + 1, new Vector3(0, 3.3f, 0) + btnHolder.transform.GetChild(BtNum - 1).transform.position);
            strtFlg = btnHolder.transform.GetChild(0).transform.position;
            FlgLv.gameObject.SetActive(false);

            // The flag shows only on the frontier chapter.
            if (fsl == lastfsl)
            {
                FlgLv.gameObject.SetActive(true);
                FlgLv.gameObject.GetComponent<ParticleSystem>().Play();
                //##FlgLvmove
                FlgLv.position = btnHolder.transform.GetChild(beforlv).transform.position;
                if (beforlv < lastlvl)
                {
                    Debug.Log("beforlv: " + beforlv + "   lastlvl: " + lastlvl);
                    strtFlg = btnHolder.transform.GetChild(beforlv).transform.position;
                    endFlg = btnHolder.transform.GetChild(lastlvl).transform.position;
                    float scaleCanvas = GameObject.Find("Canvas").transform.localScale.y;
                    float x1 = strtFlg.x;
                    float y1 = strtFlg.y;
                    //
                    float x2 = endFlg.x;
                    float y2 = endFlg.y;
                    //
                    double angleBeingFired = Mathf.Atan2(x2 - x1, y1 - y2) + Mathf.PI;
                    fspeedY = 0.05f * Mathf.Cos((float)angleBeingFired);
                    fspeedX = -0.05f * Mathf.Sin((float)angleBeingFired);
                    float dist = Mathf.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
                    startFMve = true;
                    mohrPlayed = true;
                    beforlv = lastlvl;
                    PlayerPrefs.SetInt("yWhbefl", beforlv);
                    Debug.Log("dist: " + dist + "   speedX: " + fspeedX + "   speedY: " + fspeedX + "   scale:  " + scaleCanvas);
                }
                // During a chapter scroll the flag starts at the old chapter's last button and
                // heads for the new chapter's first button at speed 0.02.
                if (holdrMve)
                {
                    FlgLv.position = FkbtnHolder.transform.GetChild(numLvsbefr - 1).transform.position;
                    strtFlg = FkbtnHolder.transform.GetChild(numLvsbefr - 1).transform.position;
                    endFlg = btnHolder.transform.GetChild(0).transform.position;

                    float x3 = strtFlg.x;
                    float y3 = strtFlg.y;
                    //
                    float x4 = endFlg.x;
                    float y4 = endFlg.y;
                    //
                    double angleBeingFired = Mathf.Atan2(x4 - x3, y3 - y4) + Mathf.PI;
                    fspeedY = 0.02f * Mathf.Cos((float)angleBeingFired);
                    fspeedX = -0.02f * Mathf.Sin((float)angleBeingFired);
                    Debug.Log("speedX: " + fspeedX + "   speedY: " + fspeedX);
                    //
                    double angleBeingFired2 = Mathf.Atan2(0, 12.8f) + Mathf.PI;
                    lineSpeed = (1.5f) * Mathf.Cos((float)angleBeingFired2);
                    //
                    Debug.Log("NewBtLvLine.GetPosition(0): " + NewBtLvLine.GetPosition(0).y + "   beforBtLvLine.GetPosition(0): " + beforBtLvLine.GetPosition(0).y + "   lineSpeed:" + lineSpeed);
                }
            }
        }
    }

    /// <summary>
    /// Builds a locked copy of the previous chapter's buttons, laid out by MpScript for fsl - 1,
    /// numbered from lvlChanger(fsl - 1) and drawn with their own line. It sets offsetHolder so the
    /// new holder goes 12.8 above it.
    /// </summary>
    public void creatbeforObjLv(int BtNum)
    {
        offsetHolder = 12.8f;

        GameObject MpLv = GameObject.Find("MpLv");
        FkbtnHolder = new GameObject();
        FkbtnHolder.name = "BtnHolderfake";
        FkbtnHolder.transform.SetParent(MpLv.transform, false);
        SpriteRenderer holdr = FkbtnHolder.AddComponent<SpriteRenderer>();
        holdr.sprite = Resources.Load<Sprite>("mpbg");

        ////
        beforBtLvLine = Instantiate(line);
        beforBtLvLine.name = "LineMpBef";
        beforBtLvLine.transform.SetParent(MpLv.transform, false);
        beforBtLvLine.startWidth = .05f;
        beforBtLvLine.startColor = new Color32(133, 88, 48, 255);
        beforBtLvLine.endColor = new Color32(133, 88, 48, 255);
        beforBtLvLine.useWorldSpace = false;
        beforBtLvLine.sortingOrder = 1;//svaling
        // One point per button, with no extra start or end point.
        beforBtLvLine.positionCount = BtNum;
        MpScript mp = new MpScript(BtNum, fsl - 1);
        for (int i = 0; i < BtNum; i++)
        {
            GameObject LvBt = Instantiate(LvbtnObj);
            LvBt.transform.SetParent(FkbtnHolder.transform, false);
            Vector3 LvBtPos = new Vector3(mp.getxWord(i), mp.getyWord(i), 0);
            LvBt.transform.localPosition = LvBtPos;
            beforBtLvLine.SetPosition(i, LvBtPos);
            LvBt.name = "" + i;

            // Every button in this copy is locked.
            LvBt.tag = "lvlBtLock";
            if (i == chinsh1 || i == chinsh3)
            {
                LvBt.GetComponent<SpriteRenderer>().sprite = item2Sprite;
                LvBt.transform.GetChild(1).gameObject.SetActive(true);
                LvBt.transform.GetChild(1).GetComponent<SpriteRenderer>().color = Color.blue;
            }
            //vorodiham chin zende kardan black bsazi
            else if (i == chinsh2)
            {
                LvBt.GetComponent<SpriteRenderer>().sprite = item1Sprite;
                LvBt.transform.GetChild(1).gameObject.SetActive(true);
            }
            else
            {
                LvBt.transform.GetChild(0).GetComponentInChildren<TextMesh>().text = Fa.faConvert("" + (lvlChanger(fsl - 1) + i));
                if (lvlChanger(fsl - 1) + i >= 215) LvBt.transform.GetChild(0).GetComponentInChildren<TextMesh>().fontSize = 60;
                else if (lvlChanger(fsl - 1) + i >= 100) LvBt.transform.GetChild(0).GetComponentInChildren<TextMesh>().fontSize = 70;
                else if (lvlChanger(fsl - 1) + i >= 10) LvBt.transform.GetChild(0).GetComponentInChildren<TextMesh>().fontSize = 85;
            }
        }
    }

	/// <summary>
	/// Fixed-step mover for the map. A permitted chapter scroll moves both holders and both lines
	/// down by lineSpeed until the new holder reaches local y 0, then removes the old chapter and
	/// returns to state 0. Separately, a started flag move steps the flag until it reaches the
	/// target's height.
	/// </summary>
	private void updatFlgMve()
	{
		if (holdrMve && holdrMvePerm)
		{
			//rd-fixed update
			if (btnHolder.transform.localPosition.y > 0)
			{
				// From 12.8 at 1.5 units per second, with an unscaled parent, this takes about 8.5
				// seconds.
				btnHolder.transform.Translate(0, lineSpeed * Time.fixedDeltaTime, 0);
				NewBtLvLine.gameObject.transform.Translate(0, lineSpeed * Time.fixedDeltaTime, 0);
				FkbtnHolder.transform.Translate(0, lineSpeed * Time.fixedDeltaTime, 0);
				beforBtLvLine.gameObject.transform.Translate(0, lineSpeed * Time.fixedDeltaTime, 0);
				endFlg = btnHolder.transform.GetChild(0).transform.position;
				// While the old chapter's last button is above y -6.4, the flag rides on it.
				if (FkbtnHolder.transform.GetChild(numLvsbefr - 1).transform.position.y > -6.4f)
				{
					strtFlg = FkbtnHolder.transform.GetChild(numLvsbefr - 1).transform.position;
					FlgLv.position = FkbtnHolder.transform.GetChild(numLvsbefr - 1).transform.position;
				}
				else
				{
					if (!startFMve)
					{
						// The flag move then starts while that button is between -6.4 and -6.5,
						// where (int) of ten times y gives -64. At 0.03 units per default 0.02 s
						// step, the button cannot jump over that 0.1-wide band.
						if ((int)(FkbtnHolder.transform.GetChild(numLvsbefr - 1).transform.position.y * 10) == -64)//hamintor
						{
							startFMve = true;
							mohrPlayed = true;
						}
					}
				}
			}
			else
			{
				Destroy(FkbtnHolder);
				Destroy(beforBtLvLine.gameObject);
				holdrMve = false;
				holdrMvePerm = false;
				state = 0;
			}
		}
		// The flag moves only while the frontier chapter is shown.
		if (startFMve && fsl == lastfsl)
		{
			if (mohrPlayed == true)
			{
				PlaySound(allaudio[13]);
			}
			// Stops once the flag's y reaches endFlg.y; x is not checked.
			if (FlgLv.position.y < endFlg.y)
			{
				// Moves speed * fixedDeltaTime * 30 per step, so 0.05 * 0.02 * 30 = 0.03 units.
				FlgLv.Translate(fspeedX * Time.fixedDeltaTime * 30, fspeedY * Time.fixedDeltaTime * 30, 0);
			}
			else
			{
				startFMve = false;
			}
		}
	}

	/// <summary>
	/// Sends the flag from button 0 to button 4 of the current holder with the same speed maths; it
	/// needs at least five buttons.
	/// </summary>
	public void moveTest()
	{
		FlgLv.position = btnHolder.transform.GetChild(0).transform.position;
		strtFlg = btnHolder.transform.GetChild(0).transform.position;
		endFlg = btnHolder.transform.GetChild(4).transform.position;

		float x1 = strtFlg.x;
		float y1 = strtFlg.y;
		//
		float x2 = endFlg.x;
		float y2 = endFlg.y;
		//
		double angleBeingFired = Mathf.Atan2(x2 - x1, y1 - y2) + Mathf.PI;
		fspeedY = 0.05f * Mathf.Cos((float)angleBeingFired);
		fspeedX = -0.05f * Mathf.Sin((float)angleBeingFired);
		float dist = Mathf.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));

		Debug.Log("dist: " + dist + "    speed X: " + fspeedX + "    speed Y: " + fspeedY);
		startFMve = true;
	}

	public List<GameObject> getWrdBtn()
	{
		return wrdbt;
	}

	public List<GameObject> getWrdAns()
	{
		return ans;
	}

	//encodeDecode
	public string encoood(string input)
	{
		// Coin totals are stored as Base64 of their UTF-8 text. decoood reverses this and throws
		// FormatException on text that is not Base64.
		var bytesToEncode = System.Text.Encoding.UTF8.GetBytes(input);
		return Convert.ToBase64String(bytesToEncode);
	}

	public string decoood(string input)
	{
		var encodedDataAsBytes = System.Convert.FromBase64String(input);
		return System.Text.Encoding.UTF8.GetString(encodedDataAsBytes);
	}

	//load_n_save--------------
	private void load0()
	{
		// A missing coin key falls back to the built-in default string, decoded the same way.
		// int.Parse throws if the decoded text is not a number.
		coins = int.Parse(decoood(PlayerPrefs.GetString("lxRvCl", "MTAw")));
		shownCoins = PlayerPrefs.GetInt("lxRvClFk", coins - 10);
		//sound
		sound = PlayerPrefs.GetInt("sound");
	}

	/// <summary>
	/// Reads map progress, each value 0 when missing: qWhfs for the frontier chapter, qWhbeffs for
	/// the chapter last shown as frontier, yWhlv for the frontier level and yWhbefl for the flag's
	/// level.
	/// </summary>
	private void load1()
	{
		//finish LAST
		lastfsl = PlayerPrefs.GetInt("qWhfs");
		fslbefor = PlayerPrefs.GetInt("qWhbeffs");
		lastlvl = PlayerPrefs.GetInt("yWhlv");
		beforlv = PlayerPrefs.GetInt("yWhbefl");
	}

	/// <summary>
	/// Fills svAns from saved progress, defaulting each word to all hidden except the challenge
	/// letter. It also restores the found count, the extra-word counter, its limit and the tutorial
	/// step.
	/// </summary>
	private void load()
	{
		//load kalameha and lvl
		for (int i = 0; i < answer.Length; i++)
		{
			string fixx = string.Empty;
			for (int j = 0; j < svAns[i].Length; j++)
			{
				// A word 'XAB' with challenge letter 'X' defaults to 'X??'.
				if (answer[i][j].ToString() == addHrf)
				{
					fixx += addHrf;
				}
				else
				{
					fixx += "?";
				}
			}
			//slected item
			svAns[i] = PlayerPrefs.GetString("xRdAns" + fsl + "L" + lvl + i, fixx);
			Debug.Log("svAns " + i + " " + svAns[i]);
		}
		ansredNum = PlayerPrefs.GetInt("xWdAnsN" + fsl + "L" + lvl);
		// mkh and mkhLim keep their current values when nothing is saved.
		mkh = PlayerPrefs.GetInt("GloMkh", mkh);
		mkhLim = PlayerPrefs.GetInt("UlyMkLim", mkhLim);
		hlpNm = PlayerPrefs.GetInt("GYOhpNm");
	}

	/// <summary>
	/// Adds purchased coins, saves both coin keys and counts one more purchase under itemName's own
	/// key.
	/// </summary>
	public void SaveCc(int addCoins, string itemName)
	{
		coins = coins + addCoins;
		PlayerPrefs.SetString("lxRvCl", encoood(coins + ""));
		PlayerPrefs.SetInt("lxRvClFk", (coins - 10));

		int num = PlayerPrefs.GetInt(itemName, 0);
		PlayerPrefs.SetInt(itemName, (num + 1));
	}

	/// <summary>
	/// Refreshes the shown count, coins - 10.
	/// </summary>
	public void UpdateCc()
	{
		GameObject.Find("datC").GetComponent<Text>().text = Fa.faConvert("" + (coins - 10));
	}

	//shareScreen & share text/webpage -----------------------------SharingWorks
	public void SetParentAndReset(RectTransform rect, Transform parent)
	{
		// Reparents, resets scale to 1 and moves to the parent's origin.
		rect.SetParent(parent);
		rect.localScale = new Vector3(1, 1, 1);
		rect.localPosition = Vector3.zero;
	}

	//bazar store show
	public void bItmOne()
	{
		// Opens the waiting dialog without its button and starts a Bazaar purchase of this product
		// id; the four buy methods differ only in the id.
		PlaySound(allaudio[0]);
		showDialog("در حال ارتباط با بازار ...", false);
		BazaarIAB.purchaseProduct("Mrshd_1_pk");
    }
    public void bItmtwo()
	{
		PlaySound(allaudio[0]);
		showDialog("در حال ارتباط با بازار ...", false);
		BazaarIAB.purchaseProduct("Mrshd_2_pk");
    }
    public void bItmthree()
	{
		PlaySound(allaudio[0]);
		showDialog("در حال ارتباط با بازار ...", false);
		BazaarIAB.purchaseProduct("Mrshd_3_pk");
    }
    public void bItmfour()
	{
		PlaySound(allaudio[0]);
		showDialog("در حال ارتباط با بازار ...", false);
		BazaarIAB.purchaseProduct("Mrshd_4_pk");
    }

    //pay with ads
    public static TapsellAd ad = null;

    //inVideo
    public void inV(int placeVd)
	{
		// Rewarded video. State 2 makes hideDialog re-enable Gm's CanvasGroup and return to state
		// 0 once the ad opens.
		PlaySound(allaudio[0]);
		state = 2;
		showDialog("برای دریافت جایزه  ،  ویدیو \n را تا انتها ببینید", false);
		Tapsell.initialize("YOUR_TAPSELL_APP_KEY");
		Debug.Log("Tapsell Version: " + Tapsell.getVersion());
		Tapsell.setDebugMode(true);
		Tapsell.setPermissionHandlerConfig(1);

		// Adds 17 coins for placeVd 0 or 20 otherwise, only when the ad was both completed and
		// rewarded; the delegate captures this call's placeVd.
		Tapsell.setRewardListener(delegate (TapsellAdFinishedResult result)
		{
			Debug.Log("onFinished, adId:" + result.adId + ", zoneId:" + result.zoneId +
			   ", completed:" + result.completed + ", rewarded:" + result.rewarded);
			if (result.completed && result.rewarded)
			{
				PlaySound(allaudio[5]);
				if (placeVd == 0)
				{
					showDialog(" +17 سکه اضافه شد\nدر صورتی که به سکه بیشتری\nاحتیاج دارید وارد فروشگاه شوید", true);
					coins += 17;
				}
				else
				{
					showDialog(" +20 سکه اضافه شد\nدر صورتی که به سکه بیشتری\nاحتیاج دارید وارد فروشگاه شوید", true);
					coins += 20;
				}
				PlayerPrefs.SetString("lxRvCl", encoood(coins + ""));
				PlayerPrefs.SetInt("lxRvClFk", (coins - 10));
				GameObject.Find("datC").GetComponent<Text>().text = Fa.faConvert("" + (coins - 10));
			}
		});
		// Each placement requests its own zone.
		if (placeVd == 0)
		{
			loadV("YOUR_TAPSELL_ZONE_ID_1", false);
		}
		else
		{
			loadV("YOUR_TAPSELL_ZONE_ID_2", false);
		}
	}

	/// <summary>
	/// Requests an ad for zone with five callbacks. When an ad is available it hides the waiting
	/// dialog and shows the ad at once. No ad, an error or no network each show a message with the
	/// dialog's button. An expiring ad is cleared and the same zone is requested again.
	/// </summary>
	private void loadV(string zone, bool cached)
	{
		Tapsell.requestAd(zone, cached, delegate (TapsellAd result)
		{
			Debug.Log("Action: onAdAvailable");
			hideDialog();
			ad = result;
			TapsellShowOptions showOptions = new TapsellShowOptions();
			showOptions.backDisabled = false;
			showOptions.immersiveMode = true;
			showOptions.rotationMode = TapsellShowOptions.ROTATION_UNLOCKED;
			showOptions.showDialog = true;
			Tapsell.showAd(ad, showOptions);
		}, delegate (string zoneId)
		{
			Debug.Log("No Ad Available");
			showDialog("در حال حاضر ویدیویی برای نمایش وجود\nندارد لطفا بعدا تلاش کنید ", true);
		}, delegate (TapsellError error)
		{
			Debug.Log(error.error);
			showDialog(error.error, true);
		},
		delegate (string zoneId)
		{
			Debug.Log("No Network: " + zoneId);
			showDialog("لطفا اینترنت را چک کنید و\nدوباره امتحان کنید ...", true);
		},
		delegate (TapsellAd result)
		{
			Debug.Log("Expiring");
			ad = null;
			loadV(result.zoneId, false);
		}
		);
	}

	//---------------dialog---------------------------
	public void hideDialog()
	{
		// Besides closing, it restores input for the flow that opened the dialog: state 1
		// re-enables Ss's CanvasGroup, and state 2 re-enables Gm's and returns to state 0.
		Dialog.SetActive(false);
		if (state == 1)
		{
			Ss.GetComponent<CanvasGroup>().interactable = true;
		}
		else if (state == 2)
		{
			Gm.GetComponent<CanvasGroup>().interactable = true;
			state = 0;
		}
	}

	public void showDialog(string expl, bool showBtn)
	{
		// showBtn toggles the dialog's second child; waiting messages pass false.
		Dialog.SetActive(true);
		Dialog.GetComponentInChildren<Text>().text = Fa.faConvert(expl);
		Dialog.transform.GetChild(1).gameObject.SetActive(showBtn);
	}

	//-------------------------hlp-----------------------
	void showHlp(string expl, bool showBtn, bool showHnd, Vector2 poss, float degg, string trigger)
	{
		// Opens a tutorial prompt. State 10 and a non-interactive canvas block normal input until
		// the step's action or close button ends it. Text, close button and pointer hand come from
		// the arguments. The panel is placed per step: steps 1 and 2 low with a shorter
		// background, steps 3 and 4 lower, step 3 also showing the extra close control, and the
		// others centred.
		state = 10;
		GameObject.Find("Canvas").GetComponent<CanvasGroup>().interactable = false;
		GameObject hlp = BrdGrp.transform.GetChild(6).gameObject;
		hlp.SetActive(true);
		hlp.transform.GetChild(0).GetComponentInChildren<TextMesh>().text = Fa.faConvert(expl);
		hlp.transform.GetChild(0).transform.GetChild(2).gameObject.SetActive(showBtn);
		hlp.transform.GetChild(1).gameObject.SetActive(showHnd);
		hlp.transform.GetChild(1).localPosition = poss;
		hlp.transform.GetChild(1).eulerAngles = new Vector3(0, 0, degg);
		StartCoroutine(StartHnd(hlp, showHnd, poss, degg, trigger));
		GameObject.Find("HlpBgImg").GetComponent<SpriteRenderer>().size = new Vector2(6.2f, 4.3f);
		//on/off btnClose
		hlp.transform.GetChild(2).gameObject.SetActive(false);
		if (hlpNm == 1 || hlpNm == 2)
		{
			//because holdr move
			hlp.transform.GetChild(0).localPosition = new Vector2(0, -1.8f);
			GameObject.Find("HlpBgImg").GetComponent<SpriteRenderer>().size = new Vector2(6.2f, 2.8f);
		}
		else if (hlpNm == 3)
		{
			hlp.transform.GetChild(0).localPosition = new Vector2(0, -4.5f);
			hlp.transform.GetChild(2).gameObject.SetActive(true);
		}
		else if (hlpNm == 4)
		{
			hlp.transform.GetChild(0).localPosition = new Vector2(0, -4.5f);
		}
		else
        {
			hlp.transform.GetChild(0).localPosition = new Vector2(0, 0);
		}
	}

	/// <summary>
	/// Chooses which tutorial step to show, if any. Steps 0 to 2 show on any level, while later
	/// steps also need a level or chapter; step 6, for example, needs level 2 or later in chapter 1
	/// or later. Steps 0, 3, 4, 7 and 8 end through CloseHlpBtn, 1 and 2 by finding a word in
	/// checkValid, 5 through hlpOne and 6 through startRndMve.
	/// </summary>
	private void HlpMngr()
	{
		//HlpMngrstart
		if (hlpNm == 0)
		{
			showHlp("به بازی" + '"' + " مرشد " + '"' + "خوش آمدید\nبا وصل کردن مهره های حروف\nکه  روی  گردونه چوبی ریخته\nشده کلمه بسازید...", true, false, new Vector2(0, -8), 0, string.Empty);
		}
		//hlp1.1selectCube
		else if (hlpNm == 1)
		{
			showHlp("کلماتی که با جای خالی مشخص\nشده اند را پیدا کنید،برای نمونه\nکلمه» شل «را بساز... ", false, true, new Vector2(0, -8), 0, "Hnd1Mv");
		}
		//hlp1.2DragDrop
		else if (hlpNm == 2)
		{
			showHlp("آفرین \nحالا با ساختن کلمه» شغل «این\nمرحله را به پایان برسانید...", false, true, new Vector2(0, -8), 0, "Hnd2Mv");
		}
		//hlp2Crs
		else if (hlpNm == 3 && lvl == 1)
		{
			showHlp("بازی جدولی: \nدر این مدل از بازی کلمات بصورت\nجدولی بهم متصل شده اند و با پیدا\nکردن هر کلمه یک حرف کلمه دیگر\nمشخص میشود", true, false, new Vector2(0.5f, 1.85f), -150f, "FlashMv");
		}
		//hlp3Chanesh
		else if (hlpNm == 4 && lvl == 2)
		{
			showHlp("بازی چالش یک حرف: \nدر این مدل از بازی تمام کلمات در \nیک حرف مشترک هستند و محل این\nحروف به شما نمایش داده میشود", true, true, new Vector2(-2, -0.3f), -18f, "Hnd0Mv");
		}
		//hlp4MagicBtn
		else if (hlpNm == 5 && lvl >= 4)
		{
			showHlp("ممکنه برای پیدا کردن کلمات نیاز\nبه راهنمایی داشته باشی ،  برای\nنمونه اکنون از دکمه راهنمایی\nاستفاده کن...", false, true, new Vector2(1.7f, -6.5f), -150f, "Hnd0Mv");
		}
		//hlp5ShufleBtn
		else if (hlpNm == 6 && lvl >= 2 && fsl >= 1)
		{
			showHlp("'گاهی بهم ریختن حروف میتواند\nبه پیدا شدن کلمات کمک کند   ،\nبرای نمونه  اکنون  از دکمه\nجابجایی استفاده کن...", false, true, new Vector2(-2, -4.3f), 19, "Hnd0Mv");
		}
		//hlp6MahajeDar
		else if (hlpNm == 7 && lvl >= 3 && fsl >= 1)
		{
			showHlp("در بازی علاوه بر کلمات اصلی،\nمیتوانید کلمات اضافی نیز پیدا\nکنید، برای هر کلمه یک کارت\nدریافت میکنید و با جمع کردن\nتعدادی کارت جایزه میگیرید ", true, true, new Vector2(2f, -4.8f), 0, "Hnd0Mv");
		}
		//hlp7Amomod
		else if (hlpNm == 8 && lvl >= 4 && fsl >= 2)
		{
			showHlp("دقت کنید که در تمام مراحل\nاین بازی حرف» آ «بصورت» ا «\nاستفاده خواهد شد", true, false, new Vector2(-2, 0), 0, string.Empty);
		}
	}

	/// <summary>
	/// Waits for the length of the panel's current animator state, then fires trigger unless it is
	/// empty.
	/// </summary>
	private IEnumerator StartHnd(GameObject obj, bool showHnd, Vector2 poss, float degg, string trigger)
	{
		yield return new WaitForSeconds(obj.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length);
		if (trigger != string.Empty)
		{
			obj.GetComponent<Animator>().SetTrigger(trigger);
		}
	}

	//button HlpClose
	public void CloseHlpBtn()
	{
		// Step 0 moves straight on to step 1 and shows it. Steps 3, 4, 7 and 8 close and unlock
		// input, and every other step ignores this button.
		PlaySound(allaudio[0]);
		if (hlpNm == 0)
		{
			hlpNm++;
			PlayerPrefs.SetInt("GYOhpNm", hlpNm);
			// Keeps the second wheel tile untagged through step 1, until checkValid tags it "word"
			// again.
			wrdbt[1].tag = "Untagged";
			BrdGrp.transform.GetChild(6).gameObject.SetActive(false);
			HlpMngr();
		}
		else if (hlpNm == 3 || hlpNm == 4 || hlpNm==7 || hlpNm==8)
		{
			BrdGrp.transform.GetChild(6).gameObject.SetActive(false);
			state = 0;
			GameObject.Find("Canvas").GetComponent<CanvasGroup>().interactable = true;
			hlpNm++;
			PlayerPrefs.SetInt("GYOhpNm", hlpNm);
		}
	}
	public int getHlpNum()
    {
		return hlpNm;
    }
}
