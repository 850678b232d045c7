using System.Collections.Generic;
using UnityEngine;
using GameDataEditor;

/// <summary>
/// The garage scene: the cars from the game data, the car chosen in the car scroller and the
/// paint, wheels and skin shown on it.
/// </summary>
public class Garage : MonoBehaviour
{
    public static Garage garage;

    public List<GDECarData> cars;
    // Index in cars of the car shown.
    public int nowCar;
    // The shown car's body; a paint takes its colour.
    public Renderer carRenderer;
    // Resource names of the wheels and skin shown on the car.
    public string nowWheel;
    public string nowSkin;

    public BuyCarControl buyCarControl;
    public PaintItemControl paintItemControl;
    public WheelItemControl wheelItemControl;
    public SkinItemControl skinItemControl;

    private bool jumped;

    void Awake()
    {
        garage = this;
        cars = GDEDataExtensions.GetDataList<GDECarData>();
    }

    void Start()
    {
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeColor");
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeWheel");
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeSkin");
        NotificationCenter.DefaultCenter.AddObserver(this, "FreashPage");
    }

    void Update()
    {
        // The scrollers fill their lists in their own Start, so the first jump waits for Update, which
        // runs after every Start.
        if (!jumped)
        {
            jumped = true;
            if (buyCarControl != null) buyCarControl.JumpTo(nowCar);
            JumpItems();
        }
    }

    /// <summary>
    /// The car scroller stopped on a car: show it, and give the item lists that car's items.
    /// </summary>
    public void BuyCarDragEnd(int index)
    {
        nowCar = index;
        if (paintItemControl != null) paintItemControl.FreshView(true);
        if (wheelItemControl != null) wheelItemControl.FreshView(true);
        if (skinItemControl != null) skinItemControl.FreshView(true);
        JumpItems();
    }

    public void PaintDragEnd(int index)
    {
        Show(CarItemsView.ItemType.paint, cars[nowCar].paint_list[index]);
    }

    public void WheelDragEnd(int index)
    {
        Show(CarItemsView.ItemType.wheel, cars[nowCar].wheel_list[index]);
    }

    public void SkinDragEnd(int index)
    {
        Show(CarItemsView.ItemType.skin, cars[nowCar].skin_list[index]);
    }

    // Centres each item list on its first item and shows that item on the car.
    private void JumpItems()
    {
        if (paintItemControl != null) { paintItemControl.JumpTo(0); PaintDragEnd(0); }
        if (wheelItemControl != null) { wheelItemControl.JumpTo(0); WheelDragEnd(0); }
        if (skinItemControl != null) { skinItemControl.JumpTo(0); SkinDragEnd(0); }
    }

    // Observers of the notifications a clicked CarItemsView posts; the sender holds the item.
    void ChangeColor(Component sender)
    {
        Show(sender as CarItemsView);
    }

    void ChangeWheel(Component sender)
    {
        Show(sender as CarItemsView);
    }

    void ChangeSkin(Component sender)
    {
        Show(sender as CarItemsView);
    }

    // A car was unlocked elsewhere (a purchase or an offer): redraw the car list's locks.
    void FreashPage()
    {
        if (buyCarControl != null) buyCarControl.freshData();
    }

    private void Show(CarItemsView view)
    {
        if (view != null) Show(view.type, view._data);
    }

    private void Show(CarItemsView.ItemType type, GDEItemData item)
    {
        if (type == CarItemsView.ItemType.paint)
        {
            if (carRenderer != null) carRenderer.material.color = item.paintcolor;
        }
        else if (type == CarItemsView.ItemType.wheel)
        {
            nowWheel = item.resouce;
        }
        else
        {
            nowSkin = item.resouce;
        }
    }
}
