using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace 钢筋检测分析软件.Tests
{
    /// <summary>
    /// Reflection access to the forms' private handlers, and an answerer for the modal dialogs
    /// they open (message boxes, the program's own dialogs).
    /// </summary>
    static class TestUtil
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo m = type.GetMethods(All).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try
            {
                return m.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static T Get<T>(object target, string name)
        {
            Type type = target.GetType();
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) return (T)f.GetValue(target);
                PropertyInfo p = t.GetProperty(name, All);
                if (p != null) return (T)p.GetValue(target);
            }
            throw new MissingMemberException(type.Name, name);
        }

        /// <summary>
        /// While the returned object lives, every 100 ms each open form that match accepts is
        /// handed once to act (which fills it in and sets its DialogResult).
        /// </summary>
        public static IDisposable Answer(Func<Form, bool> match, Action<Form> act)
        {
            return new Answerer(match, act);
        }

        /// <summary>
        /// Answers every message box with result and records its text in texts.
        /// </summary>
        public static IDisposable MessageBoxes(DialogResult result, List<string> texts)
        {
            return Answer(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                texts.Add(Get<string>(f, "msgbox_text"));
                f.DialogResult = result;
            });
        }

        class Answerer : IDisposable
        {
            readonly Timer timer = new Timer();
            readonly HashSet<Form> seen = new HashSet<Form>();

            public Answerer(Func<Form, bool> match, Action<Form> act)
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.Visible && !seen.Contains(f) && match(f))
                        {
                            seen.Add(f);
                            act(f);
                        }
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Stop();
                timer.Dispose();
            }
        }
    }
}
