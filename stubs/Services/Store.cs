// Stand-in for the in-app purchase store: there is no payment here, so every purchase is answered unpaid,
// unless a test itself called AnswerPaidForTest(true) (cleared again on EngineLoop reset).
using System;
using UnityEngine;

public static class Store
{
    static bool answerPaid;

    static Store()
    {
        EngineLoop.Resetting += () => answerPaid = false;
    }

    public static void AnswerPaidForTest(bool paid)
    {
        answerPaid = paid;
    }

    public static void Purchase(string productKey, Action<bool> onResult)
    {
        bool paid = answerPaid;
        Debug.Log("Store: purchase of " + productKey + (paid ? " paid" : " not paid"));
        if (onResult != null) onResult(paid);
    }
}
