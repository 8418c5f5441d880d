// Test helper: answers the dialogs and message boxes that the code under test opens from a
// System.Windows.Forms.Timer, and reads the private controls of the forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

internal sealed class Modal : IDisposable
{
    private readonly Timer timer = new Timer();
    private readonly Queue<Func<Form, bool>> answers = new Queue<Func<Form, bool>>();
    private readonly List<Form> answered = new List<Form>();
    private DateTime modalSince = DateTime.MaxValue;

    /// <summary>Texts of the message boxes answered, in order.</summary>
    public readonly List<string> Messages = new List<string>();

    /// <summary>Modal forms that no answer took; each was closed after five seconds.</summary>
    public readonly List<string> Unanswered = new List<string>();

    public Modal(params Func<Form, bool>[] answers)
    {
        foreach (Func<Form, bool> answer in answers) this.answers.Enqueue(answer);
        this.timer.Interval = 50;
        this.timer.Tick += delegate { this.Answer(); };
        this.timer.Start();
    }

    public int Pending { get { return this.answers.Count; } }

    private void Answer()
    {
        foreach (Form form in new ArrayList(Application.OpenForms))
        {
            if (!form.Visible || this.answered.Contains(form)) continue;
            if (this.answers.Count > 0 && this.answers.Peek()(form))
            {
                if (IsMessageBox(form)) this.Messages.Add(MessageText(form));
                this.answers.Dequeue();
                this.answered.Add(form);
                return;
            }
            if (!form.Modal) continue;
            if (this.modalSince == DateTime.MaxValue) this.modalSince = DateTime.Now;
            if (DateTime.Now - this.modalSince > TimeSpan.FromSeconds(5))
            {
                this.Unanswered.Add(IsMessageBox(form) ? MessageText(form) : form.Text);
                this.answered.Add(form);
                form.DialogResult = DialogResult.Cancel;
                this.modalSince = DateTime.MaxValue;
            }
            return;
        }
    }

    public void Dispose()
    {
        this.timer.Stop();
        this.timer.Dispose();
    }

    /// <summary>Takes the next form of type T.</summary>
    public static Func<Form, bool> On<T>(Action<T> action) where T : Form
    {
        return form =>
        {
            if (!(form is T)) return false;
            action((T)form);
            return true;
        };
    }

    /// <summary>Takes the next message box and answers it; its text is kept in Messages.</summary>
    public static Func<Form, bool> Message(DialogResult result)
    {
        return form =>
        {
            if (!IsMessageBox(form)) return false;
            form.DialogResult = result;
            return true;
        };
    }

    private static bool IsMessageBox(Form form)
    {
        return form.GetType().Name == "MessageBoxForm";
    }

    private static string MessageText(Form form)
    {
        // Mono's message box keeps its text here
        return (string)Field(form, "msgbox_text");
    }

    public static object Field(object target, string name)
    {
        for (Type type = target.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null) return field.GetValue(target);
        }
        throw new MissingFieldException(target.GetType().Name, name);
    }

    public static T Field<T>(object target, string name)
    {
        return (T)Field(target, name);
    }
}
