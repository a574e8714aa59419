/*
 * Holds the player's stats (health, energy, social, money, subscribers) and owned items, loads
 * them from PlayerPrefs on start or seeds defaults on a first run, and mirrors them to the HUD
 * text and progress bars. Activity buttons call ButtonBasmaWork and shop buttons call
 * ButtonaBasmaShop, and both finish in Guncelle, which refreshes the UI and reports scores and
 * achievements through the GooglePlaygamesScript on the Canvas. When health or energy falls below
 * zero, Dead or passOut writes a reset save and shows the GameOverUI panel, and GettingUP later
 * applies the same reset to the fields. kaydet saves on pause and quit and skips the fields the
 * olum and bayilma flags mark as already reset.
 */
using UnityEngine;
using UnityEngine.UI;
public class GamePlay : MonoBehaviour
{

    [Header("Oyun içi Degerler")]
    public int maxHealt=100;
    public int maxEnergy=100;
   public int health=100;
   public int energy=100;
   public int social=100;
   public int money=50;
   public int Subscriber=0;
    /// <summary>
    /// GoPro and GamPc hold 0 or 1 as ownership flags; House holds 0 or 5, and that 5 is added
    /// directly to every energy change in ButtonBasmaWork.
    /// </summary>
    int GoPro;
    int GamPc;
    int House;
    /// <summary>
    /// Set by Dead and passOut and cleared by GettingUP; while set, kaydet leaves the reset values
    /// in PlayerPrefs instead of writing the fields over them.
    /// </summary>
    bool olum = false;
    bool bayilma = false;
    Text MoneyText;
    Text SubText;
    Text HealtText;
    Text EnergyText;
    Text SocialText;
    ProgressBar HealtPB;
    ProgressBar EnergyPB;
    ProgressBar SocialPB;
    GameObject Canvas;
    void Start()
    {
        // Cached here because GooglePlaygamesScript is looked up on this object every time a score
        // or achievement is reported.
        Canvas = GameObject.Find("Canvas");
        // The "Kanal" key marks an existing save; on a first run the defaults written below match
        // the field initializers, so the fields need no loading.
        if (PlayerPrefs.HasKey("Kanal"))
        {
            health= PlayerPrefs.GetInt("health");
            energy= PlayerPrefs.GetInt("energy");
            social= PlayerPrefs.GetInt("social");
            money= PlayerPrefs.GetInt("money");
            Subscriber=PlayerPrefs.GetInt("Subscriber");
            GoPro=PlayerPrefs.GetInt("GoPro");
                GamPc= PlayerPrefs.GetInt("GamPc");
                House= PlayerPrefs.GetInt("House");
                maxHealt=PlayerPrefs.GetInt("maxHealt");
                maxEnergy=PlayerPrefs.GetInt("maxEnergy");
        }
        else
        {
            PlayerPrefs.SetInt("Kanal",1);
            PlayerPrefs.SetInt("GoPro",0);
            PlayerPrefs.SetInt("GamPc",0);
            PlayerPrefs.SetInt("House",0);
            PlayerPrefs.SetInt("health",100);
            PlayerPrefs.SetInt("energy",100);
            PlayerPrefs.SetInt("social",100);
            PlayerPrefs.SetInt("money",50);
            PlayerPrefs.SetInt("Subscriber",0);
            PlayerPrefs.SetInt("maxHealt",100);
            PlayerPrefs.SetInt("maxEnergy",100);
        }
        // GameObject.Find returns only active objects, so each of these names must exist and be
        // active when Start runs.
        MoneyText=GameObject.Find("MoneyText").GetComponent<Text>();
        SubText=GameObject.Find("SubText").GetComponent<Text>();
        HealtPB=GameObject.Find("HealtPB").GetComponent<ProgressBar>();
         EnergyPB=GameObject.Find("EnergyPB").GetComponent<ProgressBar>();
          SocialPB=GameObject.Find("SocialPB").GetComponent<ProgressBar>();
          HealtText=GameObject.Find("HealtText").GetComponent<Text>();
        EnergyText=GameObject.Find("EnergyText").GetComponent<Text>();
        SocialText=GameObject.Find("SocialText").GetComponent<Text>();
       // A "dil" of 0 selects English and any other value selects Turkish; an unset key reads as
       // 0, so English is the default.
       if(PlayerPrefs.GetInt("dil")==0)
       {
           
       if(GoPro==1)   GameObject.Find("GPInfo").GetComponent<Text>().text="Buyed!";
    else GameObject.Find("GPInfo").GetComponent<Text>().text="NO!";  
         if(GamPc==1)  GameObject.Find("GCInfo").GetComponent<Text>().text="Buyed!";
    else GameObject.Find("GCInfo").GetComponent<Text>().text="NO!";  
         // The house counts as owned only at 5, the value ButtonaBasmaShop stores on purchase.
         if(House==5)  GameObject.Find("HInfo").GetComponent<Text>().text="Buyed!";
    else GameObject.Find("HInfo").GetComponent<Text>().text="NO!";  
    
       }
       else
        {
         if(GoPro==1)   GameObject.Find("GPInfo").GetComponent<Text>().text="Alındı!";
    else GameObject.Find("GPInfo").GetComponent<Text>().text="Alınmadı!";  
         if(GamPc==1)  GameObject.Find("GCInfo").GetComponent<Text>().text="Alındı!";
    else GameObject.Find("GCInfo").GetComponent<Text>().text="Alınmadı!";  
         if(House==5)  GameObject.Find("HInfo").GetComponent<Text>().text="Alındı!";
    else GameObject.Find("HInfo").GetComponent<Text>().text="Alınmadı!";  
    
        }
        
     // Fills the HUD from the loaded or default values and posts the first scores.
     Guncelle(); 
        
    }
    public int GetSubsCount()
   {
       return Subscriber;
   }
    public int getHealt()
   {
       return health;
   }
    public int getEnergy()
   {
       return energy;
   }
   /// <summary>
   /// Item 0 stands for "nothing needed" and so reports as owned; 1 and 2 return the flags, and
   /// every other number, including 3, returns 0.
   /// </summary>
   public int getItemEx(int itemnumber)
   {
       if(itemnumber==1)
       {
            return GoPro;
       }
       if(itemnumber==2)
       {
           return GamPc;
       }
       if(itemnumber==0)
       {
           return 1;
       }
       return 0;
   }
    /// <summary>
    /// A free action (no item, no subscriber requirement, non-negative money effect) is always
    /// permitted. Otherwise permission is granted as soon as any one check passes: the item is
    /// owned, subscribers strictly exceed NeededSub, or money strictly exceeds the cost. Blocked
    /// actions change nothing and do not refresh the UI.
    /// </summary>
    public void ButtonBasmaWork(int HealtEffect,int EnergyEffect,int SocialEffect,int MoneyEffect,int SubscriberEffect,int NeededItem,int NeededSub)
    {
        
        bool izin=false;
        if(NeededItem==0 && NeededSub==0 && MoneyEffect>=0)
        {
            izin=true;
        }
        else
        {
            if(NeededItem==1 && GoPro==1)
           {
            izin=true;
            }
            if(NeededItem==2 && GamPc==1)
            {
                izin=true;
            }
                if(NeededItem==3 && House==5)
            {
                izin=true;
            }
            if(NeededSub!=0 && Subscriber>NeededSub)
            {
                izin=true;
            }
            if(MoneyEffect<0 && money>Mathf.Abs(MoneyEffect))
            {
                izin=true;
            }
        }
       
        
        if(izin==true)
        {
            
        social=social+SocialEffect;
        // Integer division truncates toward zero: social 100 gives +5, 75 gives +2, 45 gives 0, 30
        // gives -2. It uses social after this action's SocialEffect is applied.
        int Katsayi=(social-50)/10;
        if(HealtEffect!=0)
        {
            // The bonus applies only when the action has a nonzero health effect.
            health= health+HealtEffect+Katsayi;
        }
        
        if(EnergyEffect!=0)
        {
        // Example: energy 60, EnergyEffect -20, social 80 (Katsayi 3), house owned (5) gives 60 -
        // 20 + 3 + 5 = 48.
        energy= energy+EnergyEffect+Katsayi+House;
        }
        if( MoneyEffect!=0)
        {
            money=money+MoneyEffect;
        }
         if(SubscriberEffect!=0)
        {
        // The social bonus also shifts subscriber gains, so at social 100 a +10 action yields 15
        // subscribers.
        Subscriber=Subscriber+SubscriberEffect+Katsayi;
        }
        // Death and pass-out are checked before clamping, and the code continues into the clamps
        // afterwards. A death takes the place of a pass-out. Only the maximums are capped, so health
        // and energy stay negative until GettingUP resets them.
        if(health<0)
        {
            Dead();
        }
        else if(energy<0)
        {
            passOut();
        }
        if(health>maxHealt)
        {
            health=maxHealt;
        }
        if(energy>maxEnergy)
        {
            energy=maxEnergy;
        }
        if(social>100)
        {
            social=100;
        }
        if(social<0)
        {
            social=0;
        }
        if(money<0)
        {
            money=0;
        }
        
        Guncelle();
        }
        
    }
    /// <summary>
    /// Money must strictly exceed the cost. Items 1 to 3 can be bought once each, and 4 and 5 raise
    /// a maximum by 50. A purchase that is refused charges nothing, but the UI is still refreshed.
    /// Only the house is written to PlayerPrefs at once; the rest waits for kaydet.
    /// </summary>
    public void ButtonaBasmaShop(int MoneyCost,int itemNumber)
    {
        if(money>MoneyCost)
        {
            int dil=PlayerPrefs.GetInt("dil");
            if(itemNumber==1 && GoPro==0)
            {
                GoPro=1;
                money=money-MoneyCost;
                if(dil==0)
                {
                    GameObject.Find("GPInfo").GetComponent<Text>().text="Buyed!";
                }
                else{
                      GameObject.Find("GPInfo").GetComponent<Text>().text="Alındı!";
                }



            }
            else
            if(itemNumber==2 && GamPc==0)
            {
            GamPc=1;
             money=money-MoneyCost;
             if(dil==0)
                {
                    GameObject.Find("GCInfo").GetComponent<Text>().text="Buyed!";
                }
                else{
                      GameObject.Find("GCInfo").GetComponent<Text>().text="Alındı!";
                }
                Canvas.GetComponent<GooglePlaygamesScript>().UnlockAch("ACHIEVEMENT_ID_GAMING_PC");
            }
            else if(itemNumber==3 && House==0)
            {
                // Stored as 5 rather than 1 because the value doubles as the energy bonus.
                House=5;
                money=money-MoneyCost;
                PlayerPrefs.SetInt("House",5);
                 if(dil==0)
                {
                    GameObject.Find("HInfo").GetComponent<Text>().text="Buyed!";
                }
                else{
                      GameObject.Find("HInfo").GetComponent<Text>().text="Alındı!";
                }
            }
            else if(itemNumber==4)
            {
                // Once the maximum reaches 300 the cost is no longer taken, and nothing else
                // happens.
                if(maxHealt<300)
                {
                    maxHealt=maxHealt+50;
                     money=money-MoneyCost;
                }
            }
            else if(itemNumber==5)
            {
                 if(maxEnergy<300)
                {
                    maxEnergy=maxEnergy+50;
                     money=money-MoneyCost;
                      Canvas.GetComponent<GooglePlaygamesScript>().UnlockAch("ACHIEVEMENT_ID_MAX_ENERGY");
                }
            }
        }
        Guncelle();
    }
    public void Guncelle()
    {
        MoneyText.text=money.ToString();
        SubText.text=Subscriber.ToString();
        
      
        // Dividing by maxHealt/100 converts health to a 0–100 percentage. Example: health 75 of
        // 150 gives 50 - 0.01 = 49.99. Social is already on a 0–100 scale. A negative health value
        // gives a negative percentage.
        HealtPB.currentPercent=(health/(maxHealt/100f))-0.01f;
        EnergyPB.currentPercent=(energy/(maxEnergy/100f))-0.01f;
        SocialPB.currentPercent=(social)-0.01f;
        
        HealtText.text=health.ToString()+"/"+maxHealt.ToString();
        EnergyText.text=energy.ToString()+"/"+maxEnergy.ToString();
        SocialText.text=(social).ToString()+"/100";
        
        
        // Posted on every refresh; GooglePlaygamesScript drops the call when no user is signed in.
        Canvas.GetComponent<GooglePlaygamesScript>().PostScoreToMoney(money);
        Canvas.GetComponent<GooglePlaygamesScript>().PostScoreToSubs(Subscriber);

        // Separate ifs, so every milestone already reached is reported again on each refresh, not
        // just the newest.
        if(Subscriber>99)
        Canvas.GetComponent<GooglePlaygamesScript>().UnlockAch("ACHIEVEMENT_ID_SUBS_100");
        if(Subscriber>999)
        Canvas.GetComponent<GooglePlaygamesScript>().UnlockAch("ACHIEVEMENT_ID_SUBS_1000");
        if(Subscriber>4999)
        Canvas.GetComponent<GooglePlaygamesScript>().UnlockAch("ACHIEVEMENT_ID_SUBS_5000");
        if(Subscriber>49999)
        Canvas.GetComponent<GooglePlaygamesScript>().UnlockAch("ACHIEVEMENT_ID_SUBS_50000");
        if(Subscriber>99999)
        Canvas.GetComponent<GooglePlaygamesScript>().UnlockAch("ACHIEVEMENT_ID_SUBS_100000");
        if(Subscriber>499999)
        Canvas.GetComponent<GooglePlaygamesScript>().UnlockAch("ACHIEVEMENT_ID_SUBS_500000");
        if(Subscriber>999999)
        Canvas.GetComponent<GooglePlaygamesScript>().UnlockAch("ACHIEVEMENT_ID_SUBS_1000000");
    }
    /// <summary>
    /// Unity calls this both when pausing and when resuming, and the state is saved both times.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        kaydet();
    }
    public void kaydet()
    {
        // Until GettingUP, a death's or pass-out's reset save stands over the values in memory.
        if(olum) return;
        // Item flags, subscribers and maximums are still saved after a pass-out, because passOut
        // resets only the four stats guarded below.
        PlayerPrefs.SetInt("GoPro",GoPro);
        PlayerPrefs.SetInt("GamPc",GamPc);
        PlayerPrefs.SetInt("VlogCam",House);
        if(!bayilma)
        {
        PlayerPrefs.SetInt("health",health);
        PlayerPrefs.SetInt("energy",energy);
        PlayerPrefs.SetInt("social",social);
        PlayerPrefs.SetInt("money",money);
        }
        PlayerPrefs.SetInt("Subscriber",Subscriber);
        PlayerPrefs.SetInt("maxHealt",maxHealt);
        PlayerPrefs.SetInt("maxEnergy",maxEnergy);
        PlayerPrefs.SetInt("House",House);
    }
    void OnApplicationQuit()
    {
        kaydet();
    }
    /// <summary>
    /// The default save is written immediately, so progress is lost even if the app closes before
    /// GettingUP runs. The in-memory fields keep their old values until then.
    /// </summary>
    void Dead()
    {
        PlayerPrefs.SetInt("GoPro",0);
        PlayerPrefs.SetInt("GamPc",0);
        PlayerPrefs.SetInt("VlogCam",0);
        PlayerPrefs.SetInt("health",100);
        PlayerPrefs.SetInt("energy",100);
        PlayerPrefs.SetInt("social",100);
        PlayerPrefs.SetInt("money",50);
        PlayerPrefs.SetInt("Subscriber",0);
        PlayerPrefs.SetInt("maxHealt",100);
        PlayerPrefs.SetInt("maxEnergy",100);
        PlayerPrefs.SetInt("House",0);
       

        
        GameObject panel=GameObject.Find("GameOverUI");
        // txt[0] is used as the title and txt[1] as the body, in the order GetComponentsInChildren
        // finds them under the panel.
        Text [] txt=panel.GetComponentsInChildren<Text>();       

        if(PlayerPrefs.GetInt("dil")==0)
        {
        txt[0].text="DEAD";
        txt[1].text="You werent carefull enough with your body. Dont worry now you will start over !"; 
        }
        else
        {
        txt[0].text="ÖLDÜN";
        txt[1].text="Bedenine yeterince dikkatli davranmadın. Merak etme şimdi tekrar başlıyorsun !";

        }
       
        panel.GetComponent<Animator>().Play("Fade-in");
        olum=true;
        // IncAch adds 5 steps to the deaths achievement on each death.
        GameObject.Find("Canvas").GetComponent<GooglePlaygamesScript>().IncAch("ACHIEVEMENT_ID_DEATHS");
    }

    /// <summary>
    /// A pass-out keeps items, subscribers and maximum stats and resets only health, energy, social
    /// and money, both here in the save and later in GettingUP.
    /// </summary>
    void passOut()
    {
         PlayerPrefs.SetInt("health",30);
        PlayerPrefs.SetInt("energy",50);
        PlayerPrefs.SetInt("social",50);
        PlayerPrefs.SetInt("money",0);
        
        GameObject panel=GameObject.Find("GameOverUI");
        Text [] txt=panel.GetComponentsInChildren<Text>();
        if(PlayerPrefs.GetInt("dil")==0)
        {
        txt[0].text="Pass OUT";
        txt[1].text="You did pass out in street When you woke up with a enormous headache and realise your pockets are empty !";
        }
        else
        {
        txt[0].text="BAYILDIN";
        txt[1].text="Sokağın ortasında bayılıp kaldın. Saatler sonra muazzam bir baş ağrısı ile uyandın ve ceplerinin boş olduğunu fark ettin !"; 

        }
        panel.GetComponent<Animator>().Play("Fade-in");
        bayilma=true;
    }

    /// <summary>
    /// Brings the fields in line with the reset save written by Dead or passOut, clears the flag,
    /// refreshes the HUD and shows a full-screen ad through the Reklam component on this object.
    /// Without a pending flag it does nothing.
    /// </summary>
    public void GettingUP()
    {
        if(olum==true)
        {
        maxHealt=100;
        maxEnergy=100;
        health=100;
        energy=100;
        social=100;
        money=50;
        Subscriber=0;
        GoPro=0;
        GamPc=0;
        House=0;
        olum=false;
        Guncelle();
        GetComponent<Reklam>().FullScreenAd();
        }
        if(bayilma==true)
        {
        health=30;
        energy=50;
        social=50;
        money=0;
        
        bayilma=false;
        Guncelle();
        GetComponent<Reklam>().FullScreenAd();
        }
    }
    public void UygulamayiKapat()
    {
        Application.Quit();
    }
}
