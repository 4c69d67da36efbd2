/*
 * Mirrors trace output into a WPF TextBlock, newest message first. Each Write prepends the message
 * and a separator string to a shared buffer under a lock, then posts the whole buffer to the
 * TextBlock's dispatcher.
 */
namespace CallaVik
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Security.Permissions;
    using System.Text;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;
    
    /// <summary>
    /// Represents the TextBoxTraceListener class.
    /// </summary>
    public class TextBoxTraceListener : System.Diagnostics.TraceListener
    {
        private System.Windows.Controls.TextBlock _target;
        /// <summary>
        /// Holds every message so far, newest first, and is also the lock object.
        /// </summary>
        private System.Text.StringBuilder _buffer;

        public TextBoxTraceListener(System.Windows.Controls.TextBlock target)
        {
            _target = target;
            _buffer = new System.Text.StringBuilder();
        }

        public override void Write(string message)
        {
            lock (_buffer)
            {
                // Inserting at index 0 puts the newest message on top.
                _buffer.Insert(0, message + Embedded.LocalizedStrings.GetString(2976));
                // The whole buffer is reassigned on every call, on the TextBlock's dispatcher
                // thread, as messages also come from other threads.
                string text = _buffer.ToString();
                // The lambda captures a local snapshot taken under the lock, not the buffer
                // itself.
                _target.Dispatcher.BeginInvoke(new System.Action(() => _target.Text = text));
            }
        }

        public override void WriteLine(string message)
        {
            // Adds no line break of its own.
            Write(message);
        }
    }
}
