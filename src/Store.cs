/*
 * Runs the in-app store page: Start finds and fits the store's GUITextures, stores this instance
 * in the static mee and slides StorePage to x = 0. Each mouse press goes to clickcontrol, which
 * tests it against every button rectangle in turn; Back slides the page out to x = 3 and clears
 * isStore, and each of the six buy buttons starts a purchase through GoogleIAB of the product at
 * the matching index of InAppPurchaseManager.allSkus.
 */
using UnityEngine;

public class Store : MonoBehaviour
{
    GUITexture[] Buy = new GUITexture[6];
    Vector3[] BuyPosi = new Vector3[6];

    GUITexture Storeimg;
    GUITexture StoreBlack;
    GUITexture Back;
    GUITexture storebg;
    GUITexture buy1;
    GUITexture buy2;
    GUITexture buy3;
    GUITexture buy4;
    GUITexture buy5;
    GUITexture buy6;
    GUITexture storelist;
    GUITexture boardstore;

    GameObject storepage;
    Color col;

    public static GameObject StorePage;
    /// <summary>
    /// Set in Start to the instance that started last.
    /// </summary>
    public static Store mee;
    public bool isStore;
 
   
    void Start()
    {
        mee = this;
        isStore = false;
        storepage = GameObject.Find("storepage");

        buy1 = GUIUtils.FindAndFit("buy1");
        buy2 = GUIUtils.FindAndFit("buy2");
        buy3 = GUIUtils.FindAndFit("buy3");
        buy4 = GUIUtils.FindAndFit("buy4");
        buy5 = GUIUtils.FindAndFit("buy5");
        buy6 = GUIUtils.FindAndFit("buy6");
        storelist = GUIUtils.FindAndFit("storelist");
        boardstore = GUIUtils.FindAndFit("boardstore");
        StorePage = GameObject.Find("StorePage");
        StoreBlack = GUIUtils.FindAndFit("StoreBlack");
        Back = GUIUtils.FindAndFit("Back");
        // StoreBlack is stretched to cover the whole screen in pixels.
        StoreBlack.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
     

        iTween.MoveTo(StorePage, iTween.Hash("x", 0, "time", 0.5, "delay", 0));
    }
    void clickcontrol(Vector2 pos)
    {
        // Checks are separate ifs, so a press inside overlapping rectangles triggers each of them.
        if (Back.GetScreenRect().Contains(pos))
        {
            iTween.MoveTo(StorePage, iTween.Hash("x", 3, "time", 0.5, "delay", 0));
            print("clicked");
            isStore = false;
        }
        if (buy1.GetScreenRect().Contains(pos))
        {
            print("no ads willcome");
            // buy1 to buy6 map to allSkus indices 0 to 5 in order; the prints are only log text.
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[0]);
        }
        if (buy2.GetScreenRect().Contains(pos))
        {
            print("5 seconds purchased");
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[1]);

        }
        if (buy3.GetScreenRect().Contains(pos))
        {
            print("10 seconds purchased");
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[2]);
        }
        if (buy4.GetScreenRect().Contains(pos))
        {
            print("30 seconds purchased");
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[3]);
        }
        if (buy5.GetScreenRect().Contains(pos))
        {
            print("60 seconds purchased");
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[4]);
        }
        if (buy6.GetScreenRect().Contains(pos))
        {
            print("180 seconds purchased");
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[5]);
        }
    }
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            clickcontrol(Input.mousePosition);
        }
    }
}
