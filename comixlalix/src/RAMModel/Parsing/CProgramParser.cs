/*
 * Turns program text into a CProgram. The source is split into statement tokens on newlines and
 * semicolons, with spaces and carriage returns dropped. Each token goes to a nested parser for z,
 * s, t or c, chosen by its first letter. That parser checks the letter(...) shape, then converts
 * the comma-separated arguments into register positions or a jump target. Any malformed token
 * raises CParsingException, so no partial program is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace com.ixlalix.RAMModel.Parsing
{
    public class CProgramParser
    {
        public CProgramParser()
        {
        }

        public IProgram Parse(string source)
        {
            CContract.AssertIsNotNull("source", source);

            List<IStatement> statements = new List<IStatement>();
            // EnumerateStatements yields only non-empty tokens, so reading the first character
            // cannot go out of range.
            foreach (string sTextStatement in this.EnumerateStatements(source))
            {
                IStatement statement = null;

                // Only the first letter picks the parser; that parser then checks the full shape,
                // so "zz(1)" reaches the zero parser and is rejected there.
                if (sTextStatement[0] == 'z')
                {
                    statement = new CStatementParserZero().Parse(sTextStatement);
                }
                else if (sTextStatement[0] == 's')
                {
                    statement = new CStatementParserAddOne().Parse(sTextStatement);
                }
                else if (sTextStatement[0] == 't')
                {
                    statement = new CStatementParserTransfer().Parse(sTextStatement);
                }
                else if (sTextStatement[0] == 'c')
                {
                    statement = new CStatementParserCondition().Parse(sTextStatement);
                }
                else
                {
                    throw new CParsingException("Parsing Error on TextStatement=[" + sTextStatement + "]");
                }

                statements.Add(statement);
            }

            // An empty or blank source produces an empty statement list.
            IProgram program = new CProgram(statements);

            return program;
        }
        private IEnumerable<string> EnumerateStatements(string source)
        {
            StringBuilder token = new StringBuilder();

            // For example, "z(1); s( 1 )\n" becomes the tokens "z(1)" and "s(1)"; spaces anywhere
            // are removed, even inside the parentheses.
            for (int sourceIndex = 0; sourceIndex < source.Length; sourceIndex++)
            {
                char cNext = source[sourceIndex];
                if (cNext == ' ' || cNext == '\r') continue;      // Ignore blanks and carriage return.
                else if (cNext == '\n' || cNext == ';')
                {
                    // Consecutive delimiters and blank lines produce no empty tokens.
                    if (token.Length > 0)
                    {
                        yield return token.ToString();  // Output ';' or newline char as a single token delimiter.
                    }
                    token.Clear();
                }
                else
                {
                    token.Append(cNext);
                }
            }

            // Flushes a final statement that has no trailing delimiter.
            if (token.Length > 0)
            {
                yield return token.ToString();
            }

            yield break;
        }

        /// <summary>
        /// Performs the shape check shared by all one-letter statement forms; each subclass
        /// supplies its letter and parses only the text between the parentheses.
        /// </summary>
        private abstract class CAbstractStatementParser
        {
            private readonly char zcFunctionName;
            public CAbstractStatementParser(char cFunctionName)
            {
                CContract.AssertIsNotNull("cFunctionName", cFunctionName);
                this.zcFunctionName = cFunctionName;
            }
            public IStatement Parse(string source)
            {
                CContract.AssertIsNotEmpty("source", source);

                // The token must start with the letter and '(' and end with ')'; "z(" is rejected
                // here, while "z()" passes but its empty argument then fails in DoParse.
                if (source.Length > 1 && source[0] == this.zcFunctionName && source[1] == '(' && source[source.Length-1] == ')')
                {
                    // The argument is everything between the parentheses; for "t(2,3)", length 6,
                    // Substring(2, 3) gives "2,3".
                    string sArgument = source.Substring(2, source.Length - 3);
                    
                    IStatement statement = this.DoParse(sArgument);
                    return statement;
                }
                else
                {
                    throw new CParsingException("Cannot Parse source=[" + source + "] with StatementParser of Type=["+this.GetType().FullName+"]");
                }
            }
            protected abstract IStatement DoParse(string sArgument);
        }
        private class CStatementParserZero : CAbstractStatementParser
        {
            public CStatementParserZero() : base('z') {}
            protected override IStatement DoParse(string sArgument)
            {
                try
                {
                    // uint.Parse fails on non-numeric or out-of-range text; that failure, or any
                    // exception from the statement constructor, is rethrown as CParsingException
                    // without the original exception.
                    int iRegisterPosition = (int)uint.Parse(sArgument);
                    IStatement statement = new CStatementZero(iRegisterPosition);
                    return statement;
                }
                catch (Exception)
                {
                    throw new CParsingException("Cannot ParseZ Argument=[" + sArgument + "]");
                }
            }
        }

        private class CStatementParserAddOne : CAbstractStatementParser
        {
            public CStatementParserAddOne() : base('s') { }
            protected override IStatement DoParse(string sArgument)
            {
                try
                {
                    // Arguments are handled the same way as in the zero parser.
                    int iRegisterPosition = (int)uint.Parse(sArgument);
                    IStatement statement = new CStatementAddOne(iRegisterPosition);
                    return statement;
                }
                catch (Exception)
                {
                    throw new CParsingException("Cannot ParseS Argument=[" + sArgument + "]");
                }
            }
        }

        private class CStatementParserTransfer : CAbstractStatementParser
        {
            public CStatementParserTransfer() : base('t') { }
            protected override IStatement DoParse(string sArgument)
            {
                // Split gives two parts only when there is exactly one comma; "2,3" means source
                // register 2 and destination register 3, while "2" or "2,3,4" is rejected.
                string[] arguments = sArgument.Split(',');
                if (arguments.Length == 2)
                {
                    try
                    {
                        int iSourceRegisterPosition = (int)uint.Parse(arguments[0]);
                        int iDestRegisterPosition = (int)uint.Parse(arguments[1]);
                        IStatement statement = new CStatementTransfer(iSourceRegisterPosition, iDestRegisterPosition);
                        return statement;
                    }
                    catch (Exception)
                    {
                        throw new CParsingException("Cannot ParseT Argument=[" + sArgument + "]");
                    }
                }
                else
                {
                    throw new CParsingException("Cannot ParseT Argument=[" + sArgument + "]");
                }
            }
        }

        private class CStatementParserCondition : CAbstractStatementParser
        {
            public CStatementParserCondition() : base('c') { }
            protected override IStatement DoParse(string sArgument)
            {
               // Exactly three numbers: the two registers compared, and the jump target when
               // they hold equal values.
               string[] arguments = sArgument.Split(',');
                // A count other than three, for example "1,2", goes to the rejecting branch.
                if (arguments.Length == 3)
                {
                    try
                    {
                        // For example, "1,2,5" compares registers 1 and 2 and jumps to statement 5
                        // when they are equal.
                        int iLeftRegisterPosition = (int)uint.Parse(arguments[0]);
                        int iRightRegisterPosition = (int)uint.Parse(arguments[1]);
                        // The jump target is a 1-based statement position; a target past the end
                        // halts the machine.
                        int iEqualStatementIndex = (int)uint.Parse(arguments[2]);
                        IStatement statement = new CStatementCondition(iLeftRegisterPosition, iRightRegisterPosition, iEqualStatementIndex);
                        return statement;
                    }
                    catch (Exception)
                    {
                        throw new CParsingException("Cannot ParseC Argument=[" + sArgument + "]");
                    }
                }
                else
                {
                    throw new CParsingException("Cannot ParseC Argument=[" + sArgument + "]");
                }

            }
        }
    }
}
