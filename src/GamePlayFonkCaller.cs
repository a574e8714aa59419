/*
 * Connects a UI Button to the GamePlay component on the Canvas. On each click it passes the values
 * set in the inspector either to the activity handler or to the shop handler.
 */
using UnityEngine;
using UnityEngine.UI;
public class GamePlayFonkCaller : MonoBehaviour
{
  
    /// <summary>
    /// As the header says, true calls the activity path and false calls the shop path.
    /// </summary>
    [Header("Shop False Work True")]
    public bool ShopWork;
    [Header("Parametre Degerleri")]
    public int healthEffect;
    public int energyEffect;
    public int socialEffect;
    public int moneyEffect;
    public int SubscriberEffect;

    public int NeededItem;
    public int ItemNumber;
    public int Neededsub;
    
    
    GamePlay gp;
    void Start()
    {
        // The object named Canvas must carry a GamePlay component.
        gp=GameObject.Find("Canvas").GetComponent<GamePlay>();
        GetComponent<Button>().onClick.AddListener(GameplayCaller); 
    }

   void GameplayCaller()
   {
       if(ShopWork==true)
       {
       gp.ButtonBasmaWork(healthEffect,energyEffect,socialEffect,moneyEffect,SubscriberEffect,NeededItem,Neededsub);
       }
       else
       {
        // In shop mode moneyEffect is used as a positive cost, because ButtonaBasmaShop subtracts
        // it; the other effect fields are ignored.
        gp.ButtonaBasmaShop(moneyEffect,ItemNumber);
       }
   }

}
