/*
 * Sets up Unity IAP with six consumable products and one non-consumable, starts purchases by
 * product ID and applies completed purchases to the Save and Advert components on the same
 * GameObject. The store controller and extension provider are static, so once OnInitialized stores
 * them, later instances skip initialization and share them. Each Buy method passes one product ID
 * to BuyProductID, which acts only after initialization; the store then calls ProcessPurchase,
 * which adds Credit or Money or records the advert removal.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class InAppPurchase : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Product IDs used both to register products in InitializePurchasing and to recognise them in
    /// ProcessPurchase.
    /// </summary>
    public static string kProductIDConsumable1 = "cs18.c1";
    public static string kProductIDConsumable2 = "cs18.c2";
    public static string kProductIDConsumable3 = "cs18.c3";
    public static string kProductIDConsumable4 = "cs18.m1";
    public static string kProductIDConsumable5 = "cs18.m2";
    public static string kProductIDConsumable6 = "cs18.m3";
    public static string kProductIDNoneConsumable1 = "cs18.adverts";

    /// <summary>
    /// Set only in OnInitialized; IsInitialized treats the store as ready when both are non-null.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;
    private static System.Action<bool> bg;
    void Start()
    {
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }


    /// <summary>
    /// Registers every product with the standard module and passes this object to
    /// UnityPurchasing.Initialize as the listener. The result arrives later through OnInitialized
    /// or OnInitializeFailed, so BuyProductID calls made before then only log a failure. Returns at
    /// once if already initialized.
    /// </summary>
    public void InitializePurchasing()
    {

        if (IsInitialized())
        {
            return;
        }


        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());


        builder.AddProduct(kProductIDConsumable1, ProductType.Consumable);
        builder.AddProduct(kProductIDConsumable2, ProductType.Consumable);
        builder.AddProduct(kProductIDConsumable3, ProductType.Consumable);

        builder.AddProduct(kProductIDConsumable4, ProductType.Consumable);
        builder.AddProduct(kProductIDConsumable5, ProductType.Consumable);
        builder.AddProduct(kProductIDConsumable6, ProductType.Consumable);

        builder.AddProduct(kProductIDNoneConsumable1, ProductType.NonConsumable);

        UnityPurchasing.Initialize(this, builder);
    }


    private bool IsInitialized()
    {

        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void BuyCredits1()
    {
        BuyProductID(kProductIDConsumable1);
    }

    public void BuyCredits2()
    {
        BuyProductID(kProductIDConsumable2);
    }

    public void BuyCredits3()
    {
        BuyProductID(kProductIDConsumable3);
    }

    public void BuyMoney1()
    {
        BuyProductID(kProductIDConsumable4);
    }

    public void BuyMoney2()
    {
        BuyProductID(kProductIDConsumable5);
    }

    public void BuyMoney3()
    {
        BuyProductID(kProductIDConsumable6);
    }
    public void RemoveAdverts()
    {
        BuyProductID(kProductIDNoneConsumable1);
    }

    /// <summary>
    /// Starts a purchase only when the store is ready and the product is found and available;
    /// otherwise it only logs. The outcome arrives asynchronously through ProcessPurchase or
    /// OnPurchaseFailed.
    /// </summary>
    void BuyProductID(string productId)
    {

        if (IsInitialized())
        {

            Product product = m_StoreController.products.WithID(productId);


            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));


                m_StoreController.InitiatePurchase(product);
            }

            else
            {

                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }

        else
        {

            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }

    // --- IStoreListener


    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {

        Debug.Log("OnInitialized: PASS");


        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {

        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    /// <summary>
    /// Applies a completed purchase: kProductIDConsumable1 to 3 add 75, 200 and 500 Credit, and 4
    /// to 6 add 5000, 12000 and 25000 Money, each raising SaveON; the non-consumable sets
    /// Advert.ShowAdvert to 1 and saves through Advert directly. IDs are compared ordinally, so a
    /// case difference matches nothing. Complete is returned for any ID, recognised or not, which
    /// marks the transaction finished for the store.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable1, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            this.gameObject.GetComponent<Save>().Credit += 75;
            this.gameObject.GetComponent<Save>().SaveON = true;

        }

        if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable2, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            this.gameObject.GetComponent<Save>().Credit += 200;
            this.gameObject.GetComponent<Save>().SaveON = true;


        }

        if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable3, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            this.gameObject.GetComponent<Save>().Credit += 500;
            this.gameObject.GetComponent<Save>().SaveON = true;


        }

        if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable4, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            this.gameObject.GetComponent<Save>().Money += 5000;
            this.gameObject.GetComponent<Save>().SaveON = true;


        }

        if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable5, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            this.gameObject.GetComponent<Save>().Money += 12000;
            this.gameObject.GetComponent<Save>().SaveON = true;


        }

        if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable6, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            this.gameObject.GetComponent<Save>().Money += 25000;
            this.gameObject.GetComponent<Save>().SaveON = true;


        }

        if (String.Equals(args.purchasedProduct.definition.id, kProductIDNoneConsumable1, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            this.gameObject.GetComponent<Advert>().ShowAdvert = 1;
            this.gameObject.GetComponent<Advert>().Save();

        }

        return PurchaseProcessingResult.Complete;
    }

    /// <summary>
    /// Restores only on iPhone and macOS players through the Apple extension; on other platforms,
    /// or before initialization, it logs a failure. The callback only logs, so restored items reach
    /// the game only through ProcessPurchase.
    /// </summary>
    public void RestorePurchases()
    {
        
        if (!IsInitialized())
        {
            Debug.Log("Failed to restore!");

            return;
        }


        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {

            Debug.Log("RestorePurchases started ...");


            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();

 
            apple.RestoreTransactions((result) => {
             
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");

                Debug.Log("Nothing to restore!");
            });

        }
        
        else
        {

            Debug.Log("Failed to restore!");
        }
    }

    /// <summary>
    /// Only logs; no balance or flag changes when a purchase fails.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {

        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
