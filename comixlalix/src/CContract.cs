/*
 * Provides static precondition checks that pass through chains of overloads into one Assert<EX>,
 * which builds a message from a template and named values and throws only when the condition is
 * false. The non-generic overloads fix EX to CContractException. The generic ones let the caller
 * name an exception type, built from the same message and attached as the inner exception. Each
 * specific check (sealed, concrete, empty, null, exact type, assignable) computes a bool and
 * passes either a literal message or a template whose {1} and {2} placeholders are filled from
 * CContractInfo names.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.ixlalix
{
    /// <summary>
    /// Precondition helpers; on a false condition they always throw CContractException, optionally
    /// wrapping another exception type.
    /// </summary>
    public static class CContract
    {
        #region Assert...
        /// <summary>
        /// Passing CContractException as EX takes the direct branch in the final overload, so these
        /// failures carry no inner exception.
        /// </summary>
        public static void Assert(bool bResult, string sMessage)
        {
            CContract.Assert<CContractException>(bResult, sMessage);
        }
        public static void Assert(bool bResult, string sConditionText, string sMessage)
        {
            CContract.Assert<CContractException>(bResult, sConditionText, sMessage);
        }
        public static void Assert(bool bResult, string sConditionText, string sMessageTemplate, object[] MessageTemplateArgs)
        {
            CContract.Assert<CContractException>(bResult, sConditionText, sMessageTemplate, MessageTemplateArgs);
        }
        public static void Assert(bool bResult, string sConditionText, string sMessageTemplate, CContractInfo[] infoes)
        {
            CContract.Assert<CContractException>(bResult, sConditionText, sMessageTemplate, infoes);
        }
        /// <summary>
        /// The single message here becomes the message template; the condition text stays empty.
        /// </summary>
        public static void Assert<EX>(bool bResult, string sMessage) where EX : Exception
        {
            CContract.Assert<EX>(bResult, "", sMessage);
        }
        public static void Assert<EX>(bool bResult, string sConditionText, string sMessage) where EX : Exception
        {
            // With an empty argument array no placeholder is replaced, so any braces in the
            // message stay as written.
            CContract.Assert<EX>(bResult, sConditionText, sMessage, new object[] { });
        }
        /// <summary>
        /// Arguments are keyed by position as "0", "1", and so on.
        /// </summary>
        public static void Assert<EX>(bool bResult, string sConditionText, string sMessageTemplate, object[] MessageTemplateArgs) where EX : Exception
        {
            List<CContractInfo> infoes = new List<CContractInfo>();
            // For example, args {"x", 5} become infos "0" → "x" and "1" → 5, so "v={1}" ends as
            // "v=5".
            for (int i = 0; i < MessageTemplateArgs.Length; i++)
            {
                infoes.Add(new CContractInfo(i.ToString(), MessageTemplateArgs[i]));
            }

            CContract.Assert<EX>(bResult, sConditionText, sMessageTemplate, infoes.ToArray());
        }
        public static void Assert<EX>(bool bResult, string sConditionText, string sMessageTemplate, CContractInfo[] infoes) where EX : Exception
        {
            // A true condition returns at once, so the message is only built on failure.
            if (!bResult)
            {
                // Each info's value takes the place of {Name} in the template; the condition text
                // is not put into it.
                string sMessage = sMessageTemplate;
                foreach (CContractInfo info in infoes)
                {
                    // Replacements run in array order over the message built so far, so a value
                    // that contains a later placeholder is replaced as well; Convert.ToString
                    // turns a null value into an empty string. Example: "[{1}] is null." with info
                    // ("1", "zValue") gives "[zValue] is null."
                    sMessage = sMessage.Replace("{" + info.Name + "}", Convert.ToString(info.Value));
                }
                if (typeof(EX) == typeof(CContractException))
                {
                    throw new CContractException(sMessage);
                }
                else
                {
                    // EX must have a public constructor taking one string, or
                    // Activator.CreateInstance throws instead of the contract exception.
                    Exception exception = (Exception)(Activator.CreateInstance(typeof(EX), new object[] { sMessage }));
                    // The requested type is wrapped as the inner exception, so callers catching EX
                    // directly will not see it.
                    throw new CContractException(sMessage, exception);
                }

            }
        }
        #endregion
        public static void AssertIsSealed(Type tPivot)
        {
            CContract.AssertIsSealed<CContractException>(tPivot);
        }

        public static void AssertIsSealed<EX>(Type tPivot) where EX : Exception
        {
            // This text goes through the two-string overload and becomes the message itself, e.g.
            // "tPivot=[System.String].IsSealed()".
            CContract.Assert<EX>(tPivot.IsSealed, "tPivot=[" + (tPivot.FullName) + "].IsSealed()");
        }

        public static void AssertIsConcrete(Type tPivot)
        {
            CContract.AssertIsConcrete<CContractException>(tPivot);
        }

        public static void AssertIsConcrete<EX>(Type tPivot) where EX : Exception
        {
            // Value types and non-abstract classes pass; interfaces fail because IsClass is false,
            // and abstract classes fail on IsAbstract. The second string becomes the message as
            // written.
            CContract.Assert<EX>(
                ((tPivot.IsValueType) || (tPivot.IsClass && (!tPivot.IsAbstract))),
                "tPivot.IsValueType || (tPivot.IsClass || !tPivot.IsAbstract)");
        }

        public static void AssertIsNotEmpty(string sName, string sValue)
        {
            CContract.AssertIsNotEmpty<CContractException>(sName, sValue);
        }

        /// <summary>
        /// sName fills the {1} placeholder, so AssertIsNotEmpty("source", "") fails with "[source]
        /// is empty."
        /// </summary>
        public static void AssertIsNotEmpty<EX>(string sName, string sValue) where EX : Exception
        {
            // A null string counts as empty.
            CContract.Assert<EX>((sValue ?? "").Length > 0, "", "[{1}] is empty.", new CContractInfo[] { new CContractInfo("1", sName) });
        }

        public static void AssertIsNull(string sName, object oValue)
        {
            CContract.AssertIsNull<CContractException>(sName, oValue);
        }

        public static void AssertIsNull<EX>(string sName, object oValue) where EX : Exception
        {
            // This is the opposite of AssertIsNotNull; with sName "x" and a non-null value it
            // fails with "[x] is not null."
            CContract.Assert<EX>(
                (oValue == null),
                "",
                "[{1}] is not null.",
                new CContractInfo[] { new CContractInfo("1", sName) });
        }

        public static void AssertIsNotNull(string sName, object oValue)
        {
            CContract.AssertIsNotNull<CContractException>(sName, oValue);
        }

        public static void AssertIsNotNull<EX>(string sName, object oValue) where EX : Exception
        {
            CContract.Assert<EX>(
                (!(oValue == null)),
                "",
                "[{1}] is null.",
                new CContractInfo[] { new CContractInfo("1", sName) });
        }

        public static void AssertIsInstanceOfType<T>(Object oInstance)
        {
            CContract.AssertIsInstanceOfType<T, CContractException>(oInstance);
        }

        public static void AssertIsInstanceOfType<T, EX>(Object oInstance) where EX : Exception
        {
            // The null check runs first, so GetType below is never called on null.
            CContract.AssertIsNotNull<EX>("oInstance", oInstance);
            // Requires the exact type; an instance of a subclass of T fails.
            CContract.Assert<EX>(
                (oInstance.GetType() == typeof(T)),
                "oInstance.GetType() == typeof(T) - oInstance.GetType=[" + (oInstance.GetType().FullName) + "] typeof(T)=[" + (typeof(T).FullName) + "]");
        }

        public static void AssertIsAssignableFrom(Type tLeft, Type tRight)
        {
            CContract.AssertIsAssignableFrom<CContractException>(tLeft, tRight);
        }

        public static void AssertIsAssignableFrom<EX>(Type tLeft, Type tRight) where EX : Exception
        {
            // Both types are checked for null before IsAssignableFrom is called on tLeft.
            AssertIsNotNull<EX>("tLeft", tLeft);
            AssertIsNotNull<EX>("tRight", tRight);

            // Passes when a tRight value can be stored in a tLeft variable. (object, string)
            // passes; (string, object) fails with "Type=[System.String] is not assignable from
            // Type=[System.Object]".
            CContract.Assert<EX>(
                tLeft.IsAssignableFrom(tRight),
                "",
                "Type=[{1}] is not assignable from Type=[{2}]",
                new CContractInfo[] {
                    new CContractInfo("1", tLeft.FullName),
                    new CContractInfo("2", tRight.FullName) });
        }
    }
}
