// Small working replacement for the message-box plug-in: Show prints the box and keeps it open;
// the host taps a shown button by its label, which closes the box and runs that button's callback.
using System;
using System.Collections.Generic;
using System.Linq;
using MKStudio.UI;

namespace MKStudio.UI
{
    public static class MessageBox
    {
        public enum Buttons { Button1, Button1And2 }
        public enum InAnimationTypes { Popup }
        public enum MessageLayout { Horizontal }
        public enum MultipleCallBehaviours { ShowNewInstance }
    }
}

public static class EasyMessageBox
{
    // Open boxes, the newest last, each with its shown buttons.
    internal static readonly List<(string label, Action onTap)[]> boxes = new List<(string, Action)[]>();

    // The callers pass null or false for the three unnamed options, which this replacement does not use.
    public static void Show(string message, object option1 = null, object option2 = null, string title = null,
        bool option3 = false, object option4 = null, string button1Label = null, Action onTapButton1 = null,
        string button2Label = null, Action onTapButton2 = null, MessageBox.Buttons buttons = MessageBox.Buttons.Button1,
        MessageBox.InAnimationTypes inAnimationType = MessageBox.InAnimationTypes.Popup,
        MessageBox.MessageLayout messageLayout = MessageBox.MessageLayout.Horizontal,
        MessageBox.MultipleCallBehaviours multipleCallBehaviours = MessageBox.MultipleCallBehaviours.ShowNewInstance)
    {
        // Buttons.Button1 shows button 1 only; Button1And2 shows buttons 1 and 2.
        (string label, Action onTap)[] shown = buttons == MessageBox.Buttons.Button1 ? new[] { (button1Label, onTapButton1) }
            : new[] { (button1Label, onTapButton1), (button2Label, onTapButton2) };
        boxes.Add(shown);
        Console.WriteLine($"message: {title} | {message.Replace(Environment.NewLine, "\\n")} | {string.Join(" | ", shown.Select(b => b.label))}");
    }

    // Host side: taps the label on the newest open box that shows it; false when none does.
    public static bool Tap(string label)
    {
        var index = boxes.FindLastIndex(box => box.Any(b => b.label == label));
        if (index < 0) return false;
        var onTap = boxes[index].First(b => b.label == label).onTap;
        boxes.RemoveAt(index);
        onTap?.Invoke();
        return true;
    }
}
