/*
 * Records a relation-check failure. If forPerson lies within a "relationCheck" context, that
 * RelationCheckProblem gets the reason as its Message. Independently, the reason is logged as a
 * warning under the Person logger category unless AssertionContext suppresses it.
 */
using com.mivenia.family.businessobjects.assertions;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.context;
using com.mivenia.framework.common.logging;

namespace com.mivenia.family.businessobjects.person.verwandschaft
{
    internal static class RelationFailure
    {
        private static readonly ILogAdapter Logger = new LogAdapter(LogManager.GetLogger(typeof(Person)));

        public static void SetRelationFailure(this IPersonData forPerson, string reason)
        {
            RelationCheckProblem problem;
            if (RelationCheckProblemContextHelper.InContextOf(forPerson, "relationCheck", out problem))
                problem.Message = reason;
            if (!AssertionContext<IPerson>.Suppressed(reason))
                Logger.WarnFormat(reason);
        }
    }
}
