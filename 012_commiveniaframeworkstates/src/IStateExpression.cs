using JetBrains.Annotations;

namespace com.mivenia.framework.states
{
    /// <summary>
    /// Boolean operation between multiple states.
    /// </summary>
    public interface IStateExpression : IState
    {
        /// <summary>
        /// Does the AND operation with the other state.
        /// </summary>
        /// <param name="state">Other state.</param>
        void And([NotNull] IState state);

        /// <summary>
        /// Does the AND operation with the INVERTED other state.
        /// </summary>
        /// <param name="state">Other state.</param>
        void AndNot([NotNull] IState state);

        /// <summary>
        /// Does the AND operation with the other state. If invert is true,
        /// the state is inverted before added to the expression.
        /// </summary>
        /// <param name="state">Other state.</param>
        /// <param name="invert">If true, the state is inverted before used.</param>
        void And([NotNull] IState state, bool invert);

        /// <summary>
        /// Does the OR operation with the other state.
        /// </summary>
        /// <param name="state">Other state.</param>
        void Or([NotNull] IState state);

        /// <summary>
        /// Does the OR operation with the INVERTED other state.
        /// </summary>
        /// <param name="state">Other state.</param>
        void OrNot([NotNull] IState state);

        /// <summary>
        /// Does the OR operation with the other state. If invert is true,
        /// the state is inverted before added to the expression.
        /// </summary>
        /// <param name="state">Other state.</param>
        /// <param name="invert">If true, the state is inverted before used.</param>
        void Or([NotNull] IState state, bool invert);

        /// <summary>
        /// Does the XOR operation with the other state.
        /// </summary>
        /// <param name="state">Other state.</param>
        void Xor([NotNull] IState state);

        /// <summary>
        /// Does the XORnot operation with the other state.
        /// </summary>
        /// <param name="state">Other state.</param>
        void XorNot([NotNull] IState state);

        /// <summary>
        /// Does the XOR operation with the other state. If invert is true,
        /// the state is inverted before added to the expression.
        /// </summary>
        /// <param name="state">Other state.</param>
        /// <param name="invert">If true, the state is inverted before used.</param>
        void Xor([NotNull] IState state, bool invert);
    }
}
