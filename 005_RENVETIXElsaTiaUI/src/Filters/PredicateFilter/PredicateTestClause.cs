namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    // A comparison clause: the test it asks, the operator applied to it, and -- where that operator asks for one
    // -- its operand.
    public sealed class PredicateTestClause : PredicateClause
    {
        private IPredicateTest _test;
        private IPredicateTestOperator _operator;
        private object _operand;

        public PredicateTestClause()
        {
        }

        public PredicateTestClause(IPredicateTest test)
        {
            Test = test;
        }

        public IPredicateTest Test
        {
            get => _test;
            set
            {
                // Only a different test resets the clause; setting the same instance keeps the
                // chosen operator and operand.
                if (ReferenceEquals(_test, value))
                {
                    return;
                }

                _test = value;
                // The old operand belongs to the old test's answer kind, so it is cleared before
                // the new test's first operator is picked.
                Operand = null;
                // A test with no operators leaves Operator null, and the clause stays incomplete.
                Operator = FirstOperatorOf(value);

                OnPropertyChanged(nameof(Test));
                OnPropertyChanged(nameof(IsComplete));
            }
        }

        public IPredicateTestOperator Operator
        {
            get => _operator;
            set
            {
                if (ReferenceEquals(_operator, value))
                {
                    return;
                }

                _operator = value;

                OnPropertyChanged(nameof(Operator));
                OnPropertyChanged(nameof(IsComplete));
            }
        }

        // The user's input for the operator's parameter, or null where the operator asks none, and until the user has chosen
        // a value at all.
        public object Operand
        {
            get => _operand;
            set
            {
                // Equals, not reference identity, so a boxed number equal to the current one
                // raises no change.
                if (Equals(_operand, value))
                {
                    return;
                }

                _operand = value;

                OnPropertyChanged(nameof(Operand));
                OnPropertyChanged(nameof(IsComplete));
            }
        }

        public override bool IsComplete
        {
            get
            {
                if (_test is null || _operator is null)
                {
                    return false;
                }

                // An operator that asks for no parameter is complete on its own; one that asks for a parameter needs an operand too.
                return !_operator.HasOperand || _operand is not null;
            }
        }

        internal bool Matches(object item)
        {
            // Call only when IsComplete is true; a null test throws here.
            return _test.Matches(item, _operator, _operand);
        }

        private static IPredicateTestOperator FirstOperatorOf(IPredicateTest test)
        {
            // The first listed operator is the default; an empty or missing list gives no default.
            if (test is null || test.Operators is null || test.Operators.Count == 0)
            {
                return null;
            }

            return test.Operators[0];
        }
    }
}
