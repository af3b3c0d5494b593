/*
 * Tests two design-time helpers. TitleCollectionEditor opens up the protected SetItems so its
 * effect on an ITCList can be checked: the same list object comes back, refilled in the given
 * order, and a dropped item is not disposed. VerbsComposantDesigner, once initialised on a
 * component, lists one DesignerVerb per method marked with ITCVerbComponent beside its own verbs.
 * On click it runs a method only when that method is invokable and takes no parameters, and it
 * hands the return value to OnReturnInvokMethod.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;

using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ComposantModel.ITCDesign;
using IxdeNia.Sys.ITCCollection.ITCGeneric;

using Xunit;

namespace Ox.Tests.ITCDesign
{
    public class ITCCollectionEditorTests
    {
        /// <summary>
        /// Records whether Dispose ran, so the test can tell that removing the item from the list
        /// left it alive.
        /// </summary>
        sealed class Title : IDisposable
        {
            public bool Disposed;
            public void Dispose() { Disposed = true; }
        }

        /// <summary>As the program's editors do: derives from ITCCollectionEditor over IList.</summary>
        sealed class TitleCollectionEditor : ITCCollectionEditor
        {
            public TitleCollectionEditor() : base(typeof(IList)) { }
            protected override Type CreateCollectionItemType() { return typeof(Title); }
            /// <summary>
            /// Public door to the protected SetItems, which takes the edited value and the new
            /// items.
            /// </summary>
            public object Apply(object editValue, object[] items) { return SetItems(editValue, items); }
        }

        [Fact]
        public void SetItems_RefillsTheSameItcListWithoutDisposingRemovedItems()
        {
            Title removed = new Title(), kept = new Title(), added = new Title();
            ITCList<Title> titles = new ITCList<Title>();
            titles.Add(removed);
            titles.Add(kept);

            object result = new TitleCollectionEditor().Apply(titles, new object[] { kept, added });

            Assert.Same(titles, result);
            Assert.Equal(new[] { kept, added }, titles.ToArray());
            Assert.False(removed.Disposed);
        }
    }

    public class VerbsComposantDesignerTests
    {
        sealed class Entity : Component
        {
            public int Cleared;

            [ITCVerbComponent(Uid = "Clear", InvokeMethod = true), ITCDisplayName("Vider")]
            public void Clear() { Cleared++; }

            [ITCVerbComponent(Uid = "SaveAs")]
            public object SaveAs(string fileName) { throw new InvalidOperationException(); }

            /// <summary>
            /// This method has no Uid and is protected, yet its verb is still listed under the
            /// method name.
            /// </summary>
            [ITCVerbComponent(InvokeMethod = true)]
            protected void Reset(string value) { throw new InvalidOperationException(); }
        }

        sealed class EntityDesigner : VerbsComposantDesigner
        {
            public object Returned = "none";
            protected override DesignerVerb[] DesignerVerbs => new[] { new DesignerVerb("Own", delegate { }) };
            /// <summary>
            /// Receives what the invoked method returned; Clear returns void, so the first click
            /// sets Returned to null.
            /// </summary>
            protected override void OnReturnInvokMethod(_IITCVerbInfo verbInfo, object returnValue) { Returned = returnValue; }
        }

        [Fact]
        public void Verbs_ListMarkedMethodsAndRunOnlyInvokableParameterlessOnes()
        {
            Entity entity = new Entity();
            EntityDesigner designer = new EntityDesigner();
            designer.Initialize(entity);
            DesignerVerb Verb(string text) => designer.Verbs.Cast<DesignerVerb>().Single(v => v.Text == text);

            // The texts are sorted before comparing, so only which verbs exist is checked, not
            // their order; Clear's verb takes its text from ITCDisplayName.
            Assert.Equal(new[] { "Own", "Reset", "SaveAs", "Vider" },
                designer.Verbs.Cast<DesignerVerb>().Select(v => v.Text).OrderBy(t => t).ToArray());

            Verb("Vider").Invoke();
            Assert.Equal(1, entity.Cleared);
            Assert.Null(designer.Returned);

            // Methods taking parameters are not run on click, even when asked to.
            designer.Returned = "none";
            Verb("SaveAs").Invoke();
            Verb("Reset").Invoke();
            Assert.Equal("none", designer.Returned);
        }
    }
}
